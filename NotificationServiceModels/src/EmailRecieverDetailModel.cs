/*
 * Holds the receivers for one template type: a user type, a receiver type and directly given
 * addresses.
 */
using System;

namespace NotificationServiceModels
{
    public class EmailRecieverDetailModel
    {
        public int RecieverDetailCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public int UserTypeCode { get; set; }
        /// <summary>
        /// All directly given addresses share one string.
        /// </summary>
        public string SpecifiedEmails { get; set; }
        public int RecieverType { get; set; }
        public DateTime? MDT { get; set; }
    }
}
