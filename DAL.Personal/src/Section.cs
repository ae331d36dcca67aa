namespace DAL.Personal
{
    /// <summary>
    /// A section of the organisation.
    /// </summary>
    public partial class Section
    {
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ManagerCode { get; set; }
        public string DepartmentCode { get; set; }
        public int? ManagerCode2 { get; set; }
        public virtual Department Department { get; set; }
    }
}
