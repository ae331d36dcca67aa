namespace DAL.Common
{
    using System;

    public partial class Course
    {
        public int CourseCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
