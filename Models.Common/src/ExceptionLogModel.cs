/*
 * Holds one logged error: branch, category, title, message, time, user code and machine name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class ExceptionLogModel
    {
        public int ID { get; set; }

        public int BranchId { get; set; }

        public string Category { get; set; }

        public string Title { get; set; }

        public string ErrorMessage { get; set; }


        /// <summary>
        /// Shows the time in 24-hour form with seconds, in both display and edit mode.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public DateTime CreationDate { get; set; }

        public int UserCode { get; set; }

        public string MachineName { get; set; }
    }
}
