namespace DAL.Personal
{
    using System;

    public partial class Project
    {
        public int ProjectCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ManagerCode { get; set; }
    }
}
