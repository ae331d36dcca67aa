namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class CloseAttendance
    {
        public CloseAttendance()
        {
            this.CloseAttendanceDetails = new HashSet<CloseAttendanceDetail>();
        }

        public int CloseAttendanceCode { get; set; }
        public virtual ICollection<CloseAttendanceDetail> CloseAttendanceDetails { get; set; }
        public string SectionCode { get; set; }
        public int Period { get; set; }
        public int PYear { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
    }
}
