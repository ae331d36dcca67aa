namespace DAL.Common
{
    using System;

    public partial class Military
    {
        public byte MilitaryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
