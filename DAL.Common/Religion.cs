namespace DAL.Common
{
    using System;

    public partial class Religion
    {
        public int ReligionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
