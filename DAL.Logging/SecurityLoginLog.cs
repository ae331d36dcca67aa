namespace DAL.Logging
{
    using System;

    /// <summary>
    /// One login attempt; SecurityLoginLogCode is an identity column.
    /// </summary>
    public partial class SecurityLoginLog
    {
        public int SecurityLoginLogCode { get; set; }
        public int? SecurityUserCode { get; set; }
        public DateTime? LoginDate { get; set; }
        public string LoginType { get; set; }
        public byte? Status { get; set; }
        public string IPAddress { get; set; }
        public string UserName { get; set; }
        public string WinUserName { get; set; }
    }
}
