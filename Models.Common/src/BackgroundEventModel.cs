using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A background event as the common repositories read and save it.
    /// </summary>
    public class BackgroundEventModel
    {
        public int? ClientCode { get; set; }

        public int? Code { get; set; }

        public DateTime DateFtom { get; set; }

        public DateTime DateTo { get; set; }

        public string FileName { get; set; }
    }
}
