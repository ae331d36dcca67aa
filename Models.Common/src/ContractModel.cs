namespace Models.Common
{
    /// <summary>
    /// An employee's contract.
    /// </summary>
    public class ContractModel
    {
        public byte ContractCode { get; set; }

        public string Name { get; set; }

        public string ArabicName { get; set; }

        public bool ShowInAssignmentRequest { get; set; }

        public bool ShowHomeInstitutionInNewHire { get; set; }

        public bool ShowFacultyInNewHire { get; set; }

        public bool ShowDeanNameInNewHire { get; set; }

        public bool ShowNumberOfMandateDayInNewHire { get; set; }

        public string Probation { get; set; }

        public int? ProbationDurationByDays { get; set; }

        public string Period { get; set; }
    }
}
