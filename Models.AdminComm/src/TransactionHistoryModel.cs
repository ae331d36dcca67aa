/*
 * Maps one history entry of dbo.AC_TransactionHistory, declared as a child of AC_Transaction
 * through TransactionCode. It records the status, who changed it, the release and export
 * authorities, and receipt details. Two read-only properties derive clock strings from the stored
 * dates, and labels and messages come from TransactionRes.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionHistory", Schema = "dbo")]
    [PrimaryKey(nameof(TransactionHistoryCode))]
    [MasterTable("AC_Transaction", "dbo")]
    [MasterTableForeignKey(nameof(TransactionCode))]
    public class TransactionHistoryModel : IAuditModel
    {
        public int TransactionHistoryCode { get; set; }
        public int TransactionCode { get; set; }
        public int TransactionStatusCode { get; set; }
        public int ChangedBy { get; set; }
        /// <summary>
        /// ChangeTime reads this value on every access, so it follows later changes. The escaped
        /// colon in its format prints a literal colon rather than the culture's time separator.
        /// </summary>
        public DateTime ChangeDate { get; set; }
        /// <summary>
        /// "HH" is the 24-hour clock, so 14:30 and 02:30 render distinctly.
        /// </summary>
        public string ChangeTime { get { return string.Format("{0:HH\\:mm}", ChangeDate); } }
        public string ChangeDateHijri { get; set; }

        /// <summary>
        /// Required makes null or empty comments fail, and anything over 500 characters fails with
        /// CommentExceededMaxLength.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "CommentRequired")]
        [Display(ResourceType = typeof(TransactionRes), Name = "CommentLabel")]
        [MaxLength(500, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        public string TransactionStatusName { get; set; }
        public string ChangedByName { get; set; }
        public int? TransactionReplyCode { get; set; }
        public int AuthorityReleaseCode { get; set; }
        public string AuthorityReleaseName { get; set; }
        public int? AuthorityExportCode { get; set; }
        public string AuthorityExportName { get; set; }
        public bool? IsRecieved { get; set; }
        public int? RecievedBy { get; set; }
        /// <summary>
        /// The date-and-time format applies to edit inputs too. ReceivingTime takes its hours and
        /// minutes from this same value.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm}")]
        public DateTime? ReceivingDate { get; set; }
        /// <summary>
        /// A null ReceivingDate formats to an empty string rather than throwing; the same 24-hour
        /// "HH" applies.
        /// </summary>
        public string ReceivingTime { get { return string.Format("{0:HH\\:mm}", ReceivingDate); } }
        public string ReceivingDateHijri { get; set; }
        public string RecievedByName { get; set; }
    }
}
