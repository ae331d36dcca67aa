namespace DAL.Common
{
    using System;

    public partial class ParameterReport
    {
        public int ParameterCode { get; set; }
        public int ReportCode { get; set; }
        public string Report { get; set; }
        public virtual Parameter Parameter { get; set; }
        public bool IsRequired { get; set; }
        public string DisplayMultiSelect { get; set; }
        public string DefaultValueFrom { get; set; }
        public string DefaultValueTo { get; set; }
        public int? SelectionTable { get; set; }
    }
}
