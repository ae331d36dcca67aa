/*
 * Records one payslip notification send: period, year, sender code and send time.
 */
using System;

namespace Models.Common
{
    public class PaySlipNotificationModel
    {
        public int? PaySlipNotificationId { get; set; }
        public int Period { get; set; }
        public int PYear { get; set; }
        public int SendBy { get; set; }
        public DateTime SendDate { get; set; }
    }
}
