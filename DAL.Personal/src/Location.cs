namespace DAL.Personal
{
    using System;

    public partial class Location
    {
        public byte LocationCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public bool Closed { get; set; }
        public bool? IsMain { get; set; }
        public string LocationLogo { get; set; }
        public int? ManagerCode { get; set; }
    }
}
