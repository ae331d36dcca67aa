namespace Models.WorkFlow
{
    using Models.WorkFlow.Resources;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Models.Base;
    using Models.Common;

    /// <summary>
    /// This model class is used to carry disclaimer request Data.
    /// </summary>
    public class DisclaimerRequestModel
    {
        /// <summary>
        /// Gets or sets the Request Code.
        /// </summary>
        public Nullable<int> RequestCode { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeCode.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Gets or sets the ResignationDate.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "ResignationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationDateRequired")]
        public DateTime ResignationDate { get; set; }

        /// <summary>
        /// Gets or sets the ResignationDateHijri.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationDateHijriRequired")]
        [HijriDate(ErrorMessageResourceName = "MsgInvalidHijriDateFormat", ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes))]
        public string ResignationDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the Comment.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the ResignationCode.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "ResignationReasonLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        [Range(byte.MinValue, byte.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        public byte ResignationCode { get; set; }


        /// <summary>
        /// Gets or sets the TrackCode.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// Gets or sets the DepartmentApproval.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        /// <summary>
        /// Gets or sets the RequestNumber Of Request that will be cancel .
        /// </summary>
        public Nullable<int> CancelRequestNumber { get; set; }

        /// <summary>
        /// Gets or sets the HR Approval.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        /// <summary>
        /// Gets or sets the HRApprovalUserCode.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalUserCode")]
        public Nullable<int> HRApprovalUserCode { get; set; }

        /// <summary>
        /// Gets or sets the ApprovalDate.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        /// <summary>
        /// Gets or sets the HRApprovalComment.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }

        /// <summary>
        /// Gets or sets the HRApprovalDateHijri.
        /// </summary>
        public string HRApprovalDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the CreationDate.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the CreationDateHijri.
        /// </summary>
        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the PostingDate.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "PostingDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? PostingDate { get; set; }

        /// <summary>
        /// Gets or sets the PostingDateHijri.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "PostingDateHijriRequired")]
        [HijriDate(ErrorMessageResourceName = "MsgInvalidHijriDateFormat", ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes))]
        public string PostingDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the AttachementFilePath.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "AttachementFilePathLabel")]
        public string AttachementFilePath { get; set; }

        /// <summary>
        /// Gets or sets the Closed.
        /// </summary>
        public Nullable<bool> Closed { get; set; }

        /// <summary>
        /// Gets or sets the MainType.
        /// </summary>
        public byte MainType { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy.
        /// </summary>
        public Nullable<int> ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModificationDate.
        /// </summary>
        public Nullable<DateTime> ModificationDate { get; set; }

        /// <summary>
        /// Gets or sets the ModificationDateHijri.
        /// </summary>
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the DA Approve.
        /// </summary>
        public byte? DisclaimerDepartmentApproval { get; set; }

        /// <summary>
        /// Gets or sets the DA Track Code.
        /// </summary>
        public int? DisclaimerTrackCode { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeName.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Gets or sets the User Pending Name.
        /// </summary>
        public string UserPendingName { get; set; }

        /// <summary>
        /// Gets or sets the Department Approval Name.
        /// </summary>
        public string DepartmentApprovalName { get; set; }

        /// <summary>
        /// Gets or sets the HR Approval Name.
        /// </summary>
        public string HRApprovalName { get; set; }

        /// <summary>
        /// Gets or sets the HaveAnyApproval.
        /// </summary>
        public bool HaveAnyApproval { get; set; }

        /// <summary>
        /// Gets or sets the  ResignationName.
        /// </summary>
        public string ResignationName { get; set; }

        /// <summary>
        /// Gets or sets the Track Name.
        /// </summary>
        public string TrackName { get; set; }

        /// <summary>
        /// Gets or sets the Creator Name.
        /// </summary>
        public string CreatorName { get; set; }

        /// <summary>
        /// Gets or sets the HR Approval User Name.
        /// </summary>
        public string HRApprovalUserName { get; set; }

        /// <summary>
        /// Gets or sets ResignationRequestSignature Code.
        /// </summary>
        public int ResignationRequestSignatureCode { get; set; }

        /// <summary>
        /// Gets or sets Signature Approve.
        /// </summary>
        public byte SignatureApprove { get; set; }

        /// <summary>
        /// Gets or sets Signature Comment.
        /// </summary>
        public string SignatureComment { get; set; }

        /// <summary>
        /// Gets or sets the Disclaimer Request Signature Code.
        /// </summary>
        public int DisclaimerRequestSignatureCode { get; set; }

        /// <summary>
        /// Gets or sets the RequestTypeId.
        /// </summary>
        public int RequestTypeId { get; set; }

        /// <summary>
        /// Gets or sets the RequestTypeName.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "RequestTypeNameLabel")]
        public string RequestTypeName { get; set; }

    }

    /// <summary>
    /// This model class is used to carry disclaimer request Data.
    /// </summary>
    public class ApiDisclaimerRequestModel
    {
        /// <summary>
        /// Gets or sets the Request Code.
        /// </summary>
        public Nullable<int> RequestCode { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeCode.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Gets or sets the ResignationDate.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "ResignationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationDateRequired")]
        public DateTime ResignationDate { get; set; }

        /// <summary>
        /// Gets or sets the ResignationDateHijri.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationDateHijriRequired")]
        [HijriDate(ErrorMessageResourceName = "MsgInvalidHijriDateFormat", ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes))]
        public string ResignationDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the Comment.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the ResignationCode.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "ResignationReasonLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        [Range(byte.MinValue, byte.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        public byte ResignationCode { get; set; }


        /// <summary>
        /// Gets or sets the TrackCode.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// Gets or sets the DepartmentApproval.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        /// <summary>
        /// Gets or sets the RequestNumber Of Request that will be cancel .
        /// </summary>
        public Nullable<int> CancelRequestNumber { get; set; }

        /// <summary>
        /// Gets or sets the HR Approval.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        /// <summary>
        /// Gets or sets the HRApprovalUserCode.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalUserCode")]
        public Nullable<int> HRApprovalUserCode { get; set; }

        /// <summary>
        /// Gets or sets the ApprovalDate.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        /// <summary>
        /// Gets or sets the HRApprovalComment.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }

        /// <summary>
        /// Gets or sets the HRApprovalDateHijri.
        /// </summary>
        public string HRApprovalDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the CreationDate.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the CreationDateHijri.
        /// </summary>
        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the PostingDate.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "PostingDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? PostingDate { get; set; }

        /// <summary>
        /// Gets or sets the PostingDateHijri.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ResignationRequestRes), ErrorMessageResourceName = "PostingDateHijriRequired")]
        [HijriDate(ErrorMessageResourceName = "MsgInvalidHijriDateFormat", ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes))]
        public string PostingDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the AttachementFilePath.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "AttachementFilePathLabel")]
        public string AttachementFilePath { get; set; }

        /// <summary>
        /// Gets or sets the Closed.
        /// </summary>
        public Nullable<bool> Closed { get; set; }

        /// <summary>
        /// Gets or sets the MainType.
        /// </summary>
        public byte MainType { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy.
        /// </summary>
        public Nullable<int> ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModificationDate.
        /// </summary>
        public Nullable<DateTime> ModificationDate { get; set; }

        /// <summary>
        /// Gets or sets the ModificationDateHijri.
        /// </summary>
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the DA Approve.
        /// </summary>
        public byte? DisclaimerDepartmentApproval { get; set; }

        /// <summary>
        /// Gets or sets the DA Track Code.
        /// </summary>
        public int? DisclaimerTrackCode { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeName.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Gets or sets the User Pending Name.
        /// </summary>
        public string UserPendingName { get; set; }

        /// <summary>
        /// Gets or sets the Department Approval Name.
        /// </summary>
        public string DepartmentApprovalName { get; set; }

        /// <summary>
        /// Gets or sets the HR Approval Name.
        /// </summary>
        public string HRApprovalName { get; set; }

        /// <summary>
        /// Gets or sets the HaveAnyApproval.
        /// </summary>
        public bool HaveAnyApproval { get; set; }

        /// <summary>
        /// Gets or sets the  ResignationName.
        /// </summary>
        public string ResignationName { get; set; }

        /// <summary>
        /// Gets or sets the Track Name.
        /// </summary>
        public string TrackName { get; set; }

        /// <summary>
        /// Gets or sets the Creator Name.
        /// </summary>
        public string CreatorName { get; set; }

        /// <summary>
        /// Gets or sets the HR Approval User Name.
        /// </summary>
        public string HRApprovalUserName { get; set; }

        /// <summary>
        /// Gets or sets ResignationRequestSignature Code.
        /// </summary>
        public int ResignationRequestSignatureCode { get; set; }

        /// <summary>
        /// Gets or sets Signature Approve.
        /// </summary>
        public byte SignatureApprove { get; set; }

        /// <summary>
        /// Gets or sets Signature Comment.
        /// </summary>
        public string SignatureComment { get; set; }

        /// <summary>
        /// Gets or sets the Disclaimer Request Signature Code.
        /// </summary>
        public int DisclaimerRequestSignatureCode { get; set; }

        /// <summary>
        /// Gets or sets the RequestTypeId.
        /// </summary>
        public int RequestTypeId { get; set; }

        /// <summary>
        /// Gets or sets the RequestTypeName.
        /// </summary>
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "RequestTypeNameLabel")]
        public string RequestTypeName { get; set; }

    }

}
