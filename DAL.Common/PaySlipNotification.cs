namespace DAL.Common
{
    using System;

    public partial class PaySlipNotification
    {
        public int PaySlipNotificationCode { get; set; }
        public int PYear { get; set; }
        public int Period { get; set; }
    }
}
