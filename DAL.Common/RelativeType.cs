namespace DAL.Common
{
    using System;

    public partial class RelativeType
    {
        public int RelativeTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
