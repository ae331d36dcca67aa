namespace DAL.Common
{
    using System;

    public partial class EducationStatus
    {
        public int EducationStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
