/*
 * Records one login entry with an optional user code, date, type and status, plus the IP address,
 * user name, Windows user name and display name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class SecurityLoginLogModel
    {

        public int SecurityLoginLogCode { get; set; }
        public Nullable<int> SecurityUserCode { get; set; }
        /// <summary>
        /// When shown or edited, the date is formatted as a four-digit year, month and day, then
        /// hours in 24-hour form and minutes, with no seconds.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm}")]
        public Nullable<System.DateTime> LoginDate { get; set; }
        public string LoginType { get; set; }
        public Nullable<byte> Status { get; set; }

        public string IPAddress { get; set; }
        public string UserName { get; set; }
        public string WinUserName { get; set; }
        public string NameUser { get; set; }
    }
}
