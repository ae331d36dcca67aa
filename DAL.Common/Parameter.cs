namespace DAL.Common
{
    using System;

    public partial class Parameter
    {
        public int ParameterCode { get; set; }
        public string ParameterName { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        public int? DataType { get; set; }
        public int? LookupTableId { get; set; }
        public bool IsString { get; set; }
    }
}
