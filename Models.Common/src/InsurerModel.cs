/*
 * Carries one insurer record with its codes, names, number and audit fields. Creator and creation
 * date are plain value types, while modifier, modification date, closed flag and central code may
 * be null.
 */
using System;

namespace Models.Common
{
    public class InsurerModel 
    {
        public int InsurerCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string InsurerNumber { get; set; }
        public bool? Closed { get; set; }
        public int? CentralCode { get; set; }
    }
}
