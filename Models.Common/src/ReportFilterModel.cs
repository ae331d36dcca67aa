using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A report filter as the common repositories read and save it.
    /// </summary>
    public class ReportFilterModel
    {
        public int? DataType { get; set; }

        public string DefaultValueFrom { get; set; }

        public string DefaultValueTo { get; set; }

        public string DescriptionAr { get; set; }

        public string DescriptionEn { get; set; }

        public bool DisplayMultiSelect { get; set; }

        public string FilterTableName { get; set; }

        public bool IsRequired { get; set; }

        public LookupTableModel LookupTable { get; set; }

        public int ParameterCode { get; set; }

        public bool ParameterIsString { get; set; }

        public string ParameterName { get; set; }

        public int ReportCode { get; set; }

        public int? SelectionTable { get; set; }
    }
}
