namespace DAL.Common
{
    using System;

    public partial class SecurityUserEmployee
    {
        public byte LocationCode { get; set; }
        public int? SecurityUserCode { get; set; }
        public bool FullOption { get; set; }
        public int EmployeeCode { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
