namespace DAL.Common
{
    using System;

    public partial class EventEmployee
    {
        public int EventCode { get; set; }
        public int? EmployeeCode { get; set; }
    }
}
