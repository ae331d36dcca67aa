namespace DAL.Personal
{
    using System;

    public partial class Department
    {
        public string DepartmentCode { get; set; }
        public string DivisionCode { get; set; }
        public bool Closed { get; set; }
        public virtual Division Division { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ManagerCode { get; set; }
    }
}
