namespace DAL.Common
{
    using System;

    public partial class Division
    {
        public string DivisionCode { get; set; }
        public bool Closed { get; set; }
        public int ManagerCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte? MandatoryLocation { get; set; }
        public string FatherCode { get; set; }
    }
}
