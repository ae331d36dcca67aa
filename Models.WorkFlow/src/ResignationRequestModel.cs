/*
 * Maps a resignation request to the WF_ResignationRequest table in the dbo schema through the
 * Table attribute, keyed on ResignationRequestCode by the PrimaryKey attribute. It keeps the same
 * validated fields, Gregorian and Hijri date pairs, approval bytes and audit fields as
 * ApiResignationRequestModel, along with name and status text such as TrackName and
 * DisclaimerApprovalState. Its child signatures are ResignationRequestSignatureModel objects,
 * whose MasterTable and MasterTableForeignKey attributes point back to this table and key. It
 * lacks the API model's navigation objects, file content and terms flags.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Table sets the table name and schema, and PrimaryKey names ResignationRequestCode, the
    /// property that signature rows use as their foreign key.
    /// </summary>
    [Table("WF_ResignationRequest", Schema = "dbo")]
    [PrimaryKey(nameof(ResignationRequestCode))]
    public class ResignationRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable key, so a new instance can have no code, but it needs a value before it can be
        /// copied into a signature row's int field.
        /// </summary>
        public int? ResignationRequestCode { get; set; }
        /// <summary>
        /// Required cannot fail on an int, so the Range from 1 is the rule that rejects an employee
        /// code of 0 with the EmployeeCodeRequired message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationDateLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ResignationDate { get; set; }
        /// <summary>
        /// Required fails on null, empty or whitespace text, separately from the HijriDate format
        /// check; this string is not derived from ResignationDate here.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string ResignationDateHijri { get; set; }
        /// <summary>
        /// In effect only Required constrains this text, because no string can be longer than
        /// int.MaxValue characters.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        /// <summary>
        /// A Range from 0 to byte.MaxValue admits every byte, so a reason code of 0 passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationReasonLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        [Range(0, byte.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        public byte ResignationCode { get; set; }
        /// <summary>
        /// The Range from 1 makes an unset TrackCode of 0 fail with TrackCodeRequired.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        /// <summary>
        /// Stored as a raw byte with no Range or Required rule, so any value from 0 to 255 is
        /// accepted, both here and in HRApproval.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }
        public int? CancelRequestNumber { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }
        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }
        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }
        public string HRApprovalDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "PostingDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? PostingDate { get; set; }
        /// <summary>
        /// Required although PostingDate is nullable and has no Required rule, so validation
        /// demands this Hijri text even when the Gregorian value is null.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "PostingDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PostingDateHijri { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "AttachementFilePathLabel")]
        public string AttachementFilePath { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// The disclaimer approval and track codes are nullable, unlike DepartmentApproval and
        /// TrackCode, so a request can lack them.
        /// </summary>
        public byte? DisclaimerDepartmentApproval { get; set; }
        public int? DisclaimerTrackCode { get; set; }
        public bool IsFromMobile { get; set; }

        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public string UserPendingName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationReasonLabel")]
        public string ResignationName { get; set; }
        public string TrackName { get; set; }
        public string CreatorName { get; set; }
        public string HRApprovalUserName { get; set; }
        public int ResignationRequestSignatureCode { get; set; }
        public byte SignatureApprove { get; set; }
        public string SignatureComment { get; set; }
        public int DisclaimerRequestSignatureCode { get; set; }
        public bool CantEdit { get; set; }
        public bool TrackCanceledExist { get; set; }
        public string DisclaimerApprovalName { get; set; }
        public string DisclaimerApprovalState { get; set; }
        public bool TrackIsOrdered { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? DisclaimerDate { get; set; }
        /// <summary>
        /// Typed with ResignationRequestSignatureModel rather than the API signature type used by
        /// ApiResignationRequestModel, so moving lists between the two models needs per-item
        /// mapping.
        /// </summary>
        public List<ResignationRequestSignatureModel> ResignationRequestSignatures { get; set; }

        /// <summary>
        /// Starts the signature list empty so that code can enumerate or append to a new instance
        /// without a null check.
        /// </summary>
        public ResignationRequestModel()
        {
            ResignationRequestSignatures = new List<ResignationRequestSignatureModel>();

        }
    }
}
