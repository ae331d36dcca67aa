namespace DAL.Personal
{
    using System;

    public partial class Basis
    {
        public int BandCode { get; set; }
        public int? SystemEffect { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool ShowInAssignmentRequest { get; set; }
        public bool? Basic { get; set; }
        public string Insurable { get; set; }
        public bool? Mandatory { get; set; }
        public bool? Mandatory_E { get; set; }
        public bool? OutofTotal { get; set; }
    }
}
