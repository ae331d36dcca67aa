namespace DAL.Common
{
    using System;

    public partial class SecurityUserSection
    {
        public int SecurityUserCode { get; set; }
        public byte LocationCode { get; set; }
        public string SectionCode { get; set; }
        public virtual Section Section { get; set; }
    }
}
