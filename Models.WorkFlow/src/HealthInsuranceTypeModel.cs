/*
 * Lookup row for a health insurance type, with bilingual names, a nullable closed flag and audit
 * fields for who created and last changed it and when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class HealthInsuranceTypeModel
    {
        public int HealthInsuranceTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no closed state at all, besides true and false.
        /// </summary>
        public bool? Closed { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

    }
}
