/*
 * Maps the routing of a transaction to one authority, table AC_TransactionAuthority, as a child of
 * AC_Transaction through TransactionCode, with receipt details, a required action and a follow-up
 * flag.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("TransactionAuthorityCode")]
    [Table("AC_TransactionAuthority", Schema = "dbo")]
    [MasterTable("AC_Transaction", "dbo")]
    [MasterTableForeignKey("TransactionCode")]
    public class TransactionAuthorityModel : IAuditModel
    {
        /// <summary>
        /// Nullable so a new row has no key before saving.
        /// </summary>
        public int? TransactionAuthorityCode { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }
        /// <summary>
        /// IsRecieved is a nullable bool, so it can be true, false or not yet set.
        /// </summary>
        public bool? IsRecieved { get; set; }
        public int? RecievedBy { get; set; }

        /// <summary>
        /// Unlike the date-only formats elsewhere, this one shows hours and minutes as well.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm}", ApplyFormatInEditMode = true)]
        public DateTime? ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }
        public string AuthoritySerial { get; set; }
        /// <summary>
        /// Range on a nullable int does not reject null; only a value below 1, such as 0, fails
        /// with the ActionTypeRequired message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.TransactionRes), Name = "ActionTypeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.TransactionRes), ErrorMessageResourceName = "ActionTypeRequired")]
        public int? ActionTypeCode { get; set; }
        [Display(ResourceType = typeof(Resources.TransactionRes), Name = "NeedFollowUpLabel")]
        public bool? NeedReply { get; set; }


        public string ActionTypeName { get; set; }
        public string AuthorityName { get; set; }
        /// <summary>
        /// IsSelected and IsDisabled have no validation attributes and default to false.
        /// </summary>
        public bool IsSelected { get; set; }

        public bool IsDisabled { get; set; }



    }
}
