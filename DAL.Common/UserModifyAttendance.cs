namespace DAL.Common
{
    using System;

    public partial class UserModifyAttendance
    {
        public int UserModifyAttendanceCode { get; set; }
        public int SecurityUserCode { get; set; }
        public DateTime? CreationDate { get; set; }
        public string CreatedBy { get; set; }
    }
}
