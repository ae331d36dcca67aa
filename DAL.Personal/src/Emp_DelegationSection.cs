namespace DAL.Personal
{
    /// <summary>
    /// A section to whose employees a delegation is limited.
    /// </summary>
    public partial class Emp_DelegationSection
    {
        public int DelegationSectionId { get; set; }
        public int DelegationId { get; set; }
        public string SectionCode { get; set; }

        public virtual Emp_Delegation Emp_Delegation { get; set; }
        public virtual Section Section { get; set; }
    }
}
