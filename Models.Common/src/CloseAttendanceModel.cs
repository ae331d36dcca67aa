using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A close attendance as the common repositories read and save it.
    /// </summary>
    public class CloseAttendanceModel
    {
        public int CloseAttendanceCode { get; set; }

        public List<CloseAttendanceDetailModel> CloseAttendanceDetail { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }

        public int Period { get; set; }

        public int PYear { get; set; }

        public string SectionCode { get; set; }
    }
}
