namespace DAL.Common
{
    using System;

    public partial class EventSection
    {
        public int EventCode { get; set; }
        public string SectionCode { get; set; }
    }
}
