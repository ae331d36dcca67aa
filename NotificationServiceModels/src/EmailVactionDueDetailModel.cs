/*
 * Records one employee's VactionDue e-mail within a batch: the address, a sent flag with a
 * nullable sent time, the section and a reason text. Its fields mirror EmailPaySlipDetailModel.
 */
using System;

namespace NotificationServiceModels
{
    public class EmailVactionDueDetailModel
    {
        public int EmailVactionDueDetailCode { get; set; }
        public int EmailVactionDueCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EMail { get; set; }
        public bool IsSent { get; set; }
        public DateTime? SentDate { get; set; }
        public string EmployeeName { get; set; }
        public int AutoSerial { get; set; }
        public string SectionCode { get; set; }
        public string Reason { get; set; }
    }
}
