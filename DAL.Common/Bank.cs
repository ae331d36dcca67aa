namespace DAL.Common
{
    using System;

    public partial class Bank
    {
        public byte BankCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
