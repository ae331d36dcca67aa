namespace DAL.Common
{
    using System;

    public partial class CloseAttendance
    {
        public int CloseAttendanceCode { get; set; }
        public string CloseAttendanceDetails { get; set; }
        public string SectionCode { get; set; }
        public int Period { get; set; }
        public int PYear { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
    }
}
