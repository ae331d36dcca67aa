using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.AdminComm.Resources;
using Models.Base;
using Models.Common.Resources;

namespace Models.AdminComm
{
    /// <summary>
    /// Reply row in dbo.AC_TransactionReply, a child of AC_Transaction joined by TransactionCode.
    /// Unlike the transaction model, it defines no Validate method.
    /// </summary>
    [Table("AC_TransactionReply", Schema = "dbo")]
    [PrimaryKey("TransactionReplyCode")]
    [MasterTable("AC_Transaction", "dbo")]
    [MasterTableForeignKey("TransactionCode")]
    public class TransactionReplyModel : IAuditModel
    {
        #region Properties

        /// <summary>
        /// Get or set TransactionReplyCode.
        /// </summary>
        public int? TransactionReplyCode { get; set; }

        /// <summary>
        /// Get or set TransactionCode.
        /// </summary>
        public int TransactionCode { get; set; }

        /// <summary>
        /// Get or set AuthorityCode.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "AuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionReplyRes), ErrorMessageResourceName = "AuthorityRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(TransactionReplyRes), ErrorMessageResourceName = "AuthorityRequired")]
        public int AuthorityCode { get; set; }

        /// <summary>
        /// Get or set ExportAuthority.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ExportAuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionReplyRes), ErrorMessageResourceName = "ExportAuthorityRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(TransactionReplyRes), ErrorMessageResourceName = "ExportAuthorityRequired")]
        public int ExportAuthorityCode { get; set; }

        /// <summary>
        /// Get or set ConfidentialityDegree.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ConfidentialityDegreeLabel")]

        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(TransactionReplyRes), ErrorMessageResourceName = "ConfidentialityDegreeRequired")]
        public byte? ConfidentialityDegree { get; set; }

        /// <summary>
        /// Get or set BodyConfidentialityDegree.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "BodyConfidentialityDegreeLabel")]

        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(TransactionReplyRes), ErrorMessageResourceName = "BodyConfidentialityDegreeRequired")]
        public byte? BodyConfidentialityDegree { get; set; }

        /// <summary>
        /// Get or set ReplyBody.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ReplyBodyLabel")]
        public string ReplyBody { get; set; }

        /// <summary>
        /// Get or set ReplyStatusCode.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ReplyStatusLabel")]
        public int ReplyStatusCode { get; set; }

        /// <summary>
        /// Get or set CreatedBy.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        /// <summary>
        /// Get or set CreationDate.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public DateTime? CreationDate { get; set; }

        /// <summary>
        /// Get or set CreationDateHijri.
        /// </summary>
        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Get or set ModifiedBy.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ModifiedByLabel")]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Get or set ModificationDate.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ModificationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// Get or set ModificationDateHijri.
        /// </summary>
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Get or set TransactionTemplateCode.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(EmailTemplateRes), ErrorMessageResourceName = "TemplateTypeRequired")]
        public int? TransactionTemplateCode { get; set; }

        /// <summary>
        /// Get or set Authority Content.
        /// For View Purpose.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ReplyBodyLabel")]
        public string AuthorityContent { get; set; }

        /// <summary>
        /// Get or set AuthorityName.
        /// </summary>
        public string AuthorityName { get; set; }

        /// <summary>
        /// Get or set CreatedByName.
        /// </summary>
        public string CreatedByName { get; set; }

        /// <summary>
        /// Get or set ModifiedByName.
        /// </summary>
        public string ModifiedByName { get; set; }

        /// <summary>
        /// Get or set ReplyStatusName.
        /// </summary>
        public string ReplyStatusName { get; set; }

        /// <summary>
        /// Get or set TransactionEncode.
        /// </summary>
        public string TransactionEncode { get; set; }

        /// <summary>
        /// Get or set Comment.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "CommentLabel")]
        public string Comment { get; set; }

        /// <summary>
        /// To determine if the action is an edit request.
        /// </summary>
        public bool IsUpdateRequest { get; set; }

        /// <summary>
        /// Get or set export authority name.
        /// </summary>
        public string ExportAuthorityName { get; set; }

        /// <summary>
        /// Get or set TransactionReplyFiles.
        /// </summary>
        public List<TransactionReplyFileModel> TransactionReplyFiles { get; set; }

        /// <summary>
        /// Get or set TransactionReplyHistories.
        /// </summary>
        public List<TransactionHistoryModel> TransactionReplyHistories { get; set; }

        /// <summary>
        /// Get or set RecommendedAuthorityCode.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "RecommendedAuthorityLabel")]
        public int? RecommendedAuthorityCode { get; set; }

        /// <summary>
        /// Raw action code with its display name in ActionName. Neither is validated here.
        /// </summary>
        public int? ActionTypeCode { get; set; }

        /// <summary>
        /// Copied from the parent transaction for the view. A null value means unknown.
        /// </summary>
        public bool? IsTransactionHasMultiLocation { get; set; }

        public string ActionName { get; set; }

        /// <summary>
        /// Optional on a reply. When a value is given it must be 1 or more, and null passes.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "PriorityDegreeLabel")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "PriorityDegreeRequired")]
        public int? PriorityDegreeCode { get; set; }
        /// <summary>
        /// Reads TransactionReplyFiles.Count. It relies on the constructor's empty list, so setting
        /// that list to null makes this throw.
        /// </summary>
        public bool ISHaveTransactionReplyFiles { get { if (TransactionReplyFiles.Count > 0) return true; else return false; } }

        /// <summary>
        /// Get or set wether current authority is main or not.
        /// </summary>
        public bool IsMainLocation { get; set; }

        /// <summary>
        /// Get or set main location code.
        /// </summary>
        public byte MainLocationCode { get; set; }

        /// <summary>
        /// Get or set currect user location.
        /// </summary>
        public byte LocationCode { get; set; }

        /// <summary>
        /// A non-nullable int, unlike AuthorityExportCode on the transaction, so an absent value
        /// reads as 0.
        /// </summary>
        public int AuthorityExportCode { get; set; }

        /// <summary>
        /// Get or set Role Authority Code.
        /// </summary>
        public int UserAuthorityCode { get; set; }

        /// <summary>
        /// Get or set wether Reply By User Is Ceo Authority Or Not.
        /// </summary>
        public bool IsCeoAuthority { get; set; }

        /// <summary>
        /// Get or set Notification Url.
        /// </summary>
        public string NotificationUrl { get; set; }

        /// <summary>
        /// Get or set User Authority Code.
        /// </summary>
        public int ACAuthorityCode { get; set; }

        #endregion Properties

        /// <summary>
        /// Starts both collections empty so that ISHaveTransactionReplyFiles and views can read
        /// them safely.
        /// </summary>
        public TransactionReplyModel()
        {
            TransactionReplyFiles = new List<TransactionReplyFileModel>();
            TransactionReplyHistories = new List<TransactionHistoryModel>();

        }
    }
}
