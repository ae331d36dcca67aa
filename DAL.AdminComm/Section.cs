namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class Section
    {
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
