namespace DAL.Common
{
    using System;

    public partial class DivisionsGroup
    {
        public int DivisionGroupCode { get; set; }
        public bool Closed { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
