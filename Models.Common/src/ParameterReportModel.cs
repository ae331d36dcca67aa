using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A parameter report as the common repositories read and save it.
    /// </summary>
    public class ParameterReportModel
    {
        public ParameterModel Parameter { get; set; }

        public int ParameterCode { get; set; }

        public bool IsSelected { get; set; }

        public bool IsRequired { get; set; }

        public bool DisplayMultiSelect { get; set; }

        public string DefaultValueFrom { get; set; }

        public string DefaultValueTo { get; set; }

        public int SelectionTable { get; set; }
    }
}
