namespace DAL.Common
{
    using System;

    public partial class Section
    {
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? CollegeMappingCode { get; set; }
        public int? ProgramMappingCode { get; set; }
        public int? DepartmentMappingCode { get; set; }
        public string DepartmentCode { get; set; }
        public bool Closed { get; set; }
        public int ManagerCode { get; set; }
        public virtual Department Department { get; set; }
        public string CentralCode { get; set; }
        public string CostCenter { get; set; }
        public int? SectionGroupCode { get; set; }
    }
}
