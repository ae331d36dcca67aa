namespace DAL.Common
{
    using System;

    public partial class MaritalStatus
    {
        public byte MaritalCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
