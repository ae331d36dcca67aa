using Models.Base.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.AdminComm.Resources;
using Models.Base;
using Models.Common.Resources;
using BLL.Base;

namespace Models.AdminComm
{
    /// <summary>
    /// Row of dbo.AC_Transaction keyed by TransactionCode. Attribute checks run first, then
    /// Validate adds the checks that depend on the status, so a model can pass every attribute and
    /// still fail on a missing serial.
    /// </summary>
    [Table("AC_Transaction", Schema = "dbo")]
    [PrimaryKey("TransactionCode")]
    public class TransactionModel : IAuditModel, IValidatableObject
    {
        #region Properties

        /// <summary>
        /// Get or set TransactionCode.
        /// </summary>
        public int? TransactionCode { get; set; }

        /// <summary>
        /// Get or set TransactionSerial.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionSerialLabel")]
        [Range(1, Int64.MaxValue, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "TransactionSerialRange")]
        public int? TransactionSerial { get; set; }

        /// <summary>
        /// Get or set TransactionYear.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionYearLabel")]
        [Range(1, 99, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "TransactionYearRange")]
        public byte? TransactionYear { get; set; }

        /// <summary>
        /// Get or set AuthoritySerial.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "AuthoritySerialLabel")]
        [MaxLength(20, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "AuthoritySerialExceededMaxLength")]
        public string AuthoritySerial { get; set; }

        /// <summary>
        /// Being a non-nullable byte, this always holds a value, so Required never fires on it and
        /// an unset code binds as 0 rather than failing.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "LocationCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "LocationCodeRequired")]
        public byte LocationCode { get; set; }

        /// <summary>
        /// Read-only display code built from the location, authority serial, year and serial. It is
        /// not stored and is rebuilt on every read.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionEncodeLabel")]
        public string TransactionEncode
        {
            get
            {
                // Until a serial is assigned there is no code to show, so an unsaved transaction
                // displays an empty string instead of a partial code.
                if (TransactionSerial == null)
                    return string.Empty;

                // Fields are joined with slashes in a fixed order, so location 3, authority serial
                // "A12", year 45 and serial 120 give "3/A12/45/120". A null authority serial or
                // year leaves an empty segment, as in "3//45/120".
                return $"{  LocationCode}/{ AuthoritySerial}/{TransactionYear}/{TransactionSerial}";
            }
        }

        /// <summary>
        /// Get or set AuthorityCode.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "AuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "AuthorityRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "AuthorityRequired")]
        public int AuthorityCode { get; set; }

        /// <summary>
        /// Get or set TransactionDate.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "TransactionDateRequired")]
        public DateTime TransactionDate { get; set; }

        /// <summary>
        /// Get or set TransactionDateHijri.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "TransactionDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string TransactionDateHijri { get; set; }

        /// <summary>
        /// Fixed yyyy-MM-dd text of TransactionDate, matching the edit format. An unset date gives
        /// "0001-01-01".
        /// </summary>
        public string TransactionDateStr { get { return TransactionDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Get or set Subject.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "SubjectLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "SubjectRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "SubjectExceededMaxLength")]
        public string Subject { get; set; }

        /// <summary>
        /// Get or set Body.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Get or set PriorityDegree.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "PriorityDegreeLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "PriorityDegreeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "PriorityDegreeRequired")]
        public int PriorityDegreeCode { get; set; }

        /// <summary>
        /// Get or set ConfidentialityDegree.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "ConfidentialityDegreeLabel")]

        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "ConfidentialityDegreeRequired")]
        public byte? ConfidentialityDegree { get; set; }

        /// <summary>
        /// Get or set BodyConfidentialityDegree.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "BodyConfidentialityDegreeLabel")]

        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "BodyConfidentialityDegreeRequired")]
        public byte? BodyConfidentialityDegree { get; set; }

        /// <summary>
        /// Get or set TransactionStatusCode.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionStatusLabel")]
        public int TransactionStatusCode { get; set; }

        /// <summary>
        /// Get or set CreatedBy.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        /// <summary>
        /// Get or set CreationDate.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Get or set CreationDateHijri.
        /// </summary>
        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Get or set ModifiedBy.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "ModifiedByLabel")]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Get or set ModificationDate.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "ModificationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// Get or set ModificationDateHijri.
        /// </summary>
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Get or set Is external to the organization. 
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "IsExternalLabel")]
        public bool IsExternal { get; set; }

        /// <summary>
        /// Get or set TransactionTemplateCode.
        /// </summary>
        [Display(ResourceType = typeof(EmailTemplateRes), Name = "TemplateTypeNameLabel")]
        public int? TransactionTemplateCode { get; set; }

        /// <summary>
        /// Get or set Authority Content.
        /// For View Purpose.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "BodyLabel")]
        public string AuthorityContent { get; set; }

        /// <summary>
        /// Get or set List TransactionAuthority.
        /// </summary>
        public List<TransactionAuthorityModel> TransactionAuthorities { get; set; }

        /// <summary>
        /// Get or set List TransactionAuthorityImage.
        /// </summary>
        public List<TransactionAuthorityImageModel> TransactionImageAuthorities { get; set; }

        /// <summary>
        /// Get or set the files attached with current transaction.
        /// </summary>
        public List<TransactionFileModel> TransactionFiles { get; set; }
        /// <summary>
        /// Get or set the history entries of current transaction.
        /// </summary>
        public List<TransactionHistoryModel> TransactionHistories { get; set; }

        /// <summary>
        /// Get or set list of transaction replies.
        /// </summary>
        public List<TransactionReplyModel> TransactionReplies { get; set; }

        /// <summary>
        /// Get or set Release Authority (From).
        /// </summary>
        public AuthorityModel AuthorityRelease { get; set; }

        /// <summary>
        /// Used in sending notification to the employees that have a given transaction.
        /// </summary>
        public List<int> LstEmpTransHistoryCode { get; set; }

        /// <summary>
        /// Display name filled by queries for lists and views. It is not validated.
        /// </summary>
        public string AuthorityName { get; set; }

        public string PriorityDegreeName { get; set; }

        public string TransactionCategoryName { get; set; }

        public string TransactionStatusName { get; set; }

        public string StatusColor { get; set; }

        /// <summary>
        /// Carries the in/out kind as a raw byte. Nothing in this model checks its range.
        /// </summary>
        public byte InOutType { get; set; }

        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionCategoryLabel")]
        public int? TransactionCategoryCode { get; set; }
        /// <summary>
        /// Get or set Comment.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "CommentLabel")]
        [MaxLength(500, ErrorMessageResourceType = typeof(TransactionRes),
            ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        /// <summary>
        /// To determine if the action is an edit request.
        /// </summary>
        public bool IsUpdateRequest { get; set; }

        /// <summary>
        /// Display names of the creating and modifying users. They are read-side only and are not
        /// mapped from input.
        /// </summary>
        public string CreatedByName { get; set; }

        public string ModifiedByName { get; set; }

        public int TransactionsCount { get; set; }

        /// <summary>
        /// Code of the employee's own transaction row when the model is loaded from an employee
        /// view. It is null otherwise.
        /// </summary>
        public int? EmpTransactionCode { get; set; }
        /// <summary>
        /// Created empty by the constructor, so views may read it without a null check even when no
        /// priority was loaded.
        /// </summary>
        public PriorityDegreeModel PriorityDegree { get; set; }

        /// <summary>
        /// indicates if the transaction received (@received by user) status  
        /// </summary>
        public bool? IsReceived { get; set; }

        /// <summary>
        /// transaction locations codes 
        /// (which department the authority is in)
        /// </summary>
        public List<byte> TransactionLocations { get; set; }

        /// <summary>
        /// indicates if the transaction is in more than one location  
        /// </summary>
        public bool? IsTransactionHasMultiLocation { get; set; }

        /// <summary>
        /// Pending Authority Name.   
        /// </summary>
        public string PendingAuthorityName { get; set; }

        /// <summary>
        /// Get or sets Location Name.
        /// </summary>
        public string LocationName { get; set; }

        /// <summary>
        /// Get or set ReferralDate.
        /// </summary>
        public DateTime ReferralDate { get; set; }

        /// <summary>
        /// Get or set HaveReplies.
        /// </summary>
        public bool? HaveReplies { get; set; }

        /// <summary>
        /// Set by the loading code to tell the view whether delete is allowed. The model does not
        /// compute it.
        /// </summary>
        public bool CanDelete { get; set; }

        /// <summary>
        /// Get or set ImageTransaction.
        /// </summary>
        public bool? ImageTransaction { get; set; }

        /// <summary>
        /// Get or set AuthorityExport.
        /// </summary>
        public int? AuthorityExportCode { get; set; }

        /// <summary>
        /// Flag for an open enquiry on the transaction. It is set by the loading code.
        /// </summary>
        public bool IsHaveOpenEnquiry { get; set; }

        /// <summary>
        /// Get or set encrypted value of transaction code.
        /// </summary>
        public string SrchTransactionCode
        { get { return EncryptionManager.EncryptUrl(TransactionCode.GetValueOrDefault().ToString()); } }

        /// <summary>
        /// Get or set wether user location is in the transaction's authorities or not.
        /// </summary>
        public bool LocationInTransaction { get; set; }

        /// <summary>
        /// Get or set wether user authority is in the transaction's athorities or not.
        /// </summary>
        public bool UserAuthorityInTransaction { get; set; }
        /// <summary>
        /// Get or set wether transaction canit revoked or not.
        /// </summary>
        public bool CanRevokeTransaction { get; set; }

        /// <summary>
        /// Get or set wether current user authority is main or not.
        /// </summary>
        public bool IsMainLocation { get; set; }

        /// <summary>
        /// Get or set currect user location.
        /// </summary>
        public byte CurrentUserLocationCode { get; set; }

        /// <summary>
        /// Get or set main location code.
        /// </summary>
        public byte MainLocationCode { get; set; }

        /// <summary>
        /// Get or set Notification Url.
        /// </summary>
        public string NotificationUrl { get; set; }

        /// <summary>
        /// Get or set Role Authority Code.
        /// </summary>
        public int UserAuthorityCode { get; set; }

        /// <summary>
        /// Get or set User Authority Code.
        /// </summary>
        public int ACAuthorityCode { get; set; }

        #endregion Properties

        /// <summary>
        /// Every collection and PriorityDegree starts non-null, so callers and views can add to or
        /// count them without checking for null.
        /// </summary>
        public TransactionModel()
        {
            TransactionAuthorities = new List<TransactionAuthorityModel>();
            TransactionImageAuthorities = new List<TransactionAuthorityImageModel>();
            TransactionFiles = new List<TransactionFileModel>();
            TransactionHistories = new List<TransactionHistoryModel>();
            TransactionReplies = new List<TransactionReplyModel>();
            PriorityDegree = new PriorityDegreeModel();
            TransactionLocations = new List<byte>();
            LstEmpTransHistoryCode = new List<int>();
        }

        /// <summary>
        /// Called by the validation framework after the attribute checks. It yields one result per
        /// missing field, tied to that member name so the message appears beside the field.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Only status code 4 requires the serials. In every other status both may be left
            // blank.
            if (TransactionStatusCode == 4)
            {
                // The Range attribute skips a null value, so this check is what makes a missing
                // serial fail when the status is 4.
                if (!TransactionSerial.HasValue || TransactionSerial <= 0)
                    yield return new ValidationResult
                        (
                          TransactionRes.TransactionSerialRequired,
                          new[] { "TransactionSerial" }
                         );

                // An empty string fails here as well as null. A value made only of spaces passes.
                if (string.IsNullOrEmpty(AuthoritySerial))
                    yield return new ValidationResult
                          (
                            TransactionRes.AuthoritySerialRequired,
                            new[] { "AuthoritySerial" }
                           );
            }

        }
    }
}
