namespace DAL.Personal
{
    using System;

    public partial class GeneralType
    {
        public byte GeneralTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ManagerCode { get; set; }
    }
}
