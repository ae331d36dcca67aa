namespace DAL.Common
{
    using System;

    public partial class HRStatus
    {
        public int HRStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte HRActive { get; set; }
    }
}
