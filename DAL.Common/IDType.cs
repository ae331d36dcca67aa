namespace DAL.Common
{
    using System;

    public partial class IDType
    {
        public byte IDTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
