namespace DAL.Common
{
    using System;

    public partial class TimeSheet
    {
        public int EmployeeCode { get; set; }
        public string Period { get; set; }
        public int? PYear { get; set; }
    }
}
