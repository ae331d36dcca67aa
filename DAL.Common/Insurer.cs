namespace DAL.Common
{
    using System;

    public partial class Insurer
    {
        public int InsurerCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
