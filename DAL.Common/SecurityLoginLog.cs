namespace DAL.Common
{
    using System;

    public partial class SecurityLoginLog
    {
        public int SecurityLoginLogCode { get; set; }
        public string IPAddress { get; set; }
        public string UserName { get; set; }
        public string WinUserName { get; set; }
        public DateTime? LoginDate { get; set; }
        public int? SecurityUserCode { get; set; }
        public byte? Status { get; set; }
        public string LoginType { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
