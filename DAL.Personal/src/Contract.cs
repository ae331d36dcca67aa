namespace DAL.Personal
{
    using System;

    public partial class Contract
    {
        public byte ContractCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool ShowInAssignmentRequest { get; set; }
        public bool ShowHomeInstitutionInNewHire { get; set; }
        public bool ShowFacultyInNewHire { get; set; }
        public bool ShowDeanNameInNewHire { get; set; }
        public bool ShowNumberOfMandateDayInNewHire { get; set; }
        public int? MappingCode { get; set; }
        public string Probation { get; set; }
        public int? ProbationDurationByDays { get; set; }
        public string Period { get; set; }
    }
}
