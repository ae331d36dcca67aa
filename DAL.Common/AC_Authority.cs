namespace DAL.Common
{
    using System;

    public partial class AC_Authority
    {
        public int AuthorityCode { get; set; }
        public byte LocationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string AuthoritySerial { get; set; }
        public byte AuthorityKind { get; set; }
        public string ExternalAuthoritySerial { get; set; }
    }
}
