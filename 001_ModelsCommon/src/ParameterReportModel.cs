using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A parameter report as the common repositories read and save it.
    /// </summary>
    public class ParameterReportModel
    {
        public List<ParameterModel> Parameter { get; set; }

        public int ParameterCode { get; set; }
    }
}
