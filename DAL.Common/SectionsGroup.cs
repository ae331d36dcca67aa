namespace DAL.Common
{
    using System;

    public partial class SectionsGroup
    {
        public int SectionGroupCode { get; set; }
        public bool Closed { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
