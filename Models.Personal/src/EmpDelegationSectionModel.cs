namespace Models.Personal
{
    public class EmpDelegationSectionModel
    {
        public int DelegationSectionId { get; set; }
        public int DelegationId { get; set; }
        public string SectionCode { get; set; }
        public string SectionName { get; set; }
    }
}
