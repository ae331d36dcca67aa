namespace DAL.Common
{
    using System;

    public partial class ParameterReport
    {
        public int ParameterCode { get; set; }
        public int ReportCode { get; set; }
        public virtual Reports Report { get; set; }
        public virtual Parameter Parameter { get; set; }
        public bool IsRequired { get; set; }
        public bool DisplayMultiSelect { get; set; }
        public string DefaultValueFrom { get; set; }
        public string DefaultValueTo { get; set; }
        public int? SelectionTable { get; set; }
    }
}
