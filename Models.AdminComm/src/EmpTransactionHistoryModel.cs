/*
 * Maps one history entry of dbo.AC_EmpTransactionHistory, declared as a child of AC_EmpTransaction
 * through EmpTransactionCode. It records a status change with sender, optional recipient, step
 * number, visibility and receipt details, with labels and messages from EmpTransactionRes.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_EmpTransactionHistory", Schema = "dbo")]
    [PrimaryKey(nameof(EmpTransactionHistoryCode))]
    [MasterTable("AC_EmpTransaction", "dbo")]
    [MasterTableForeignKey(nameof(EmpTransactionCode))]
    public class EmpTransactionHistoryModel : IAuditModel
    {
        public int EmpTransactionHistoryCode { get; set; }
        public int EmpTransactionCode { get; set; }
        public int EmpTransactionStatusCode { get; set; }
        public int FromUserCode { get; set; }
        public DateTime ChangeDate { get; set; }
        public string ChangeDateHijri { get; set; }

        /// <summary>
        /// Required rejects null or empty text, so every history entry needs a comment; one of 501
        /// characters fails with CommentExceededMaxLength.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "CommentRequired")]
        [Display(ResourceType = typeof(EmpTransactionRes), Name = "CommentLabel")]
        [MaxLength(500, ErrorMessageResourceType = typeof(EmpTransactionRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        public string EmpTransactionStatusName { get; set; }
        public string FromUserName { get; set; }
        public int? ToUserCode { get; set; }
        public string ToUserName { get; set; }
        public int? StepNumber { get; set; }
        public bool? IsVisible { get; set; }

        public bool? IsRecieved { get; set; }
        /// <summary>
        /// ApplyFormatInEditMode applies the format to edit inputs as well, so the field shows a
        /// four-digit year, month, day and 24-hour hours and minutes.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm}")]
        public DateTime? ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }
    }
}
