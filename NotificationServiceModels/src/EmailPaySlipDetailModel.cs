/*
 * Records one employee's pay slip e-mail within a batch: the address, a sent flag with its time,
 * the section and a reason text.
 */
using System;

namespace NotificationServiceModels
{
    public class EmailPaySlipDetailModel
    {
        public int EmailPaySlipDetailCode { get; set; }
        public int EmailPaySlipCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EMail { get; set; }
        public bool IsSent { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no sent time.
        /// </summary>
        public DateTime? SentDate { get; set; }
        public string EmployeeName { get; set; }
        public int AutoSerial { get; set; }
        public string SectionCode { get; set; }
        public string Reason { get; set; }
    }
}
