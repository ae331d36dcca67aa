/*
 * Defines two loan request shapes: LoanRequestApiModel carries the full request with
 * DataAnnotations validation, approval state, signatures, split details, attached files and
 * related navigation objects, while LoanRequestGridModel is a flat subset with no validation for
 * list rows. Labels and error messages are resolved from LoanRequestRes, and the Hijri date check
 * from a resource in Models.Base. Of the list properties, only LoanRequestSignatures is created by
 * the constructor; the others stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.WorkFlow;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class LoanRequestApiModel:IAuditModel
    {

        public long? LoanRequestId { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int, because the property always holds a value;
        /// the Range is what rejects the default 0. For example, 0 fails and 5 passes, and both
        /// checks report the same EmployeeCodeRequired message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }

        /// <summary>
        /// The yyyy-MM-dd format also applies in edit mode, so editors show only the date part with
        /// a four-digit year.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }

        public byte DepartmentApproval { get; set; }

        public byte HRApproval { get; set; }

        public int? HRApprovalUserId { get; set; }

        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }

        public byte? RequesStatus { get; set; }

        public long? CancelRequestNumber { get; set; }

        public string AddDateHijri { get; set; }

        public bool IsFromMobile { get; set; }

        public string HRApprovalDateHijri { get; set; }

        /// <summary>
        /// Uses the same Required-plus-Range(1, int.MaxValue) pattern as EmployeeId, so an unset
        /// TrackCode of 0 is rejected with TrackCodeRequired.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        public string TrackName { get; set; }

        /// <summary>
        /// The MaxLength value equals int.MaxValue, so ordinary text of any realistic length passes
        /// this check.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "CommentLabel")]
        [MaxLength(2147483647, ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }

        /// <summary>
        /// DateTime is non-nullable, so an omitted value binds as DateTime.MinValue and still
        /// satisfies Required; of the two dates, only the Hijri string below can be caught as
        /// empty.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "LoanDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "LoanDateRequired")]
        public DateTime RequestDate { get; set; }

        public int? RecordLastChangeBy { get; set; }

        public DateTime? RecordChangeDate { get; set; }

        public bool? Closed { get; set; }

        /// <summary>
        /// A null or empty string fails Required. Any other value is passed to HijriDateAttribute,
        /// whose failure message reports an invalid Hijri date format.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "LoanDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "LoanDateHijriRequired")]
        [HijriDateAttribute(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }

        public string UserPendingName { get; set; }

        public int SignatureApprove { get; set; }

        public long LoanRequestSignatureId { get; set; }

        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }

        public decimal? LoansAnnuaMaximumExceedAmount { get; set; }

        public byte MainType { get; set; }

        /// <summary>
        /// Nullable, so Required rejects a null amount. No Range is applied, so 0 or a negative
        /// value still passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "LoanAmountLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "LoanAmountRequired")]
        public double? LoanAmount { get; set; }

        /// <summary>
        /// The property is a double and Range does not demand whole numbers, so 0 and 0.5 fail
        /// while 1.5 passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "NumberOfInstallmentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "NumberOfInstallmentRequired")]
        [Range(1, double.MaxValue, ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "NumberOfInstallmentRequired")]
        public double NumberOfInstallments { get; set; }

        public string LoanEnglishAmount { get; set; }

        public string LoanArabicAmount { get; set; }

        /// <summary>
        /// Nullable, so Required alone rejects a missing type. Unlike EmployeeId there is no Range,
        /// so a code of 0 is accepted.
        /// </summary>
        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "LoanTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.LoanRequestRes), ErrorMessageResourceName = "LoanTypeRequired")]
        public int? LoanTypeCode { get; set; }

        /// <summary>
        /// This is the only list created by the constructor, so signatures can be added without a
        /// null check.
        /// </summary>
        public List<LoanRequestSignatureModel> LoanRequestSignatures { get; set; }

        public string LoanType { get; set; }

        public int LoanCategoryCode { get; set; }

        public bool TrackCanceledExist { get; set; }

        [Display(ResourceType = typeof(Resources.LoanRequestRes), Name = "GuarantorLabel")]
        public int? GuarantorCode { get; set; }

        public bool CantEdit { get; set; }

        public int? Period { get; set; }

        public int? PYear { get; set; }

        public bool DisplayFromSig { get; set; }

        public int? LoanBandCode { get; set; }

        public string LocationName { get; set; }

        public string SectionName { get; set; }

        public string DepartmentName { get; set; }

        public bool TrackIsOrdered { get; set; }

    public double? TotalSalary { get; set; }

    public string GeneralTypeName { get; set; }

        /// <summary>
        /// Split details, files and the navigation objects below are not initialised and remain
        /// null unless filled in.
        /// </summary>
        public List<LoanRequestSplitDetailModel> LoanRequestSplitDetails { get; set; }

        public List<RequestsFileModel> RequestsFiles { get; set; }

        public ApiTrackModel TrackCodeNavigation { get; set; }

        public ApiSecurityUserModel CreatedByNavigation { get; set; }

        public ApiEmployeeModel EmployeeCodeNavigation { get; set; }

        public ApiRequestStatusModel WfRequestStatus { get; set; }

        public LoanTypeModel LoanTypeCodeNavigation { get; set; }
        
        /// <summary>
        /// Creates an empty LoanRequestSignatures list so the signature collection is never null on
        /// a fresh instance.
        /// </summary>
        public LoanRequestApiModel()
        {
            LoanRequestSignatures = new List<LoanRequestSignatureModel>();
        }

    }

    /// <summary>
    /// A flat row with no validation attributes. Here LoanTypeCode is a non-nullable int, whereas
    /// LoanRequestApiModel uses int?, so copying a null type code requires choosing a default such
    /// as 0.
    /// </summary>
    public class LoanRequestGridModel
    {
        public long? LoanRequestId { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }

        public string LoanTypeName { get; set; }

        public double? LoanAmount { get; set; }

        public double NumberOfInstallments { get; set; }

        public DateTime RecordAddDate { get; set; }

        public string RequestStatusName { get; set; }
        public string UserPendingName { get; set; }

        public bool? Closed { get; set; }

        public bool TrackCanceledExist { get; set; }

        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }

        public long? CancelRequestNumber { get; set; }

        public byte MainType { get; set; }

        public int LoanCategoryCode { get; set; }

        public bool HaveAnyApproval { get; set; }

        public DateTime RequestDate { get; set; }

        public int LoanTypeCode { get; set; }

        public string RequestReason { get; set; }

        public bool IsEdit { get; set; }

        public LoanRequestGridModel()
        {
        }
    }
}
