namespace DAL.Personal
{
    using System;

    public partial class Nationality
    {
        public byte NationalityCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? MappingCode { get; set; }
    }
}
