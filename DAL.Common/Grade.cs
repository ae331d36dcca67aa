namespace DAL.Common
{
    using System;

    public partial class Grade
    {
        public int GradeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
