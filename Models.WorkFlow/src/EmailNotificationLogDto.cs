/*
 * Records one email notification attempt: the transaction and request type it concerns, the To and
 * CC recipient strings, a success flag with an error message, the module code, and who created the
 * entry and when.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class EmailNotificationLogDto
    {
        public int EmailNotificationLogId { get; set; }

         public long TransactionCode { get; set; }

        public string ToUsers { get; set; }

        public string CCUsers { get; set; }

        public bool Status { get; set; }

        public string ErrorMessage { get; set; }

        public int AppModuleCode { get; set; }
        public int RequestTypeId { get; set; }

        public DateTime CreationDate { get; set; }

        public int CreatedBy { get; set; }

    }
}
