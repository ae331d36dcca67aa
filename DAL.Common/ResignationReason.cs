namespace DAL.Common
{
    using System;

    public partial class ResignationReason
    {
        public byte ResignationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
