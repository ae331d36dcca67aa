using System;

namespace Models.Personal
{
    public class EmployeeGroupModel
    {
        public int EmployeeGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsDefault { get; set; }
        public DateTime? ModificationDate { get; set; }
        public int? ModifiedBy { get; set; }
    }
}
