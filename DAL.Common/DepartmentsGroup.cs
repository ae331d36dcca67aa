namespace DAL.Common
{
    using System;

    public partial class DepartmentsGroup
    {
        public int DepartmentGroupCode { get; set; }
        public bool Closed { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
