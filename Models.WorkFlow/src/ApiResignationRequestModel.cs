/*
 * Carries one resignation request across the API layer: its own codes, Gregorian and Hijri date
 * pairs, approval bytes and audit fields, plus display text, signature rows and related objects.
 * DataAnnotations attributes drive validation and labels, and each label or error message is
 * looked up by key from the ResignationRequestRes, WFCommonRes or ValidationMessageRes resource
 * classes. The constructor starts the signature list empty, while every other list and navigation
 * property starts null. Every member is an independent auto-property, so pairs such as TrackCode
 * and TrackCodeNavigation agree only if whatever fills the object sets both.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ApiResignationRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance can exist without a request code, whereas signature rows store
        /// the same code as a plain int.
        /// </summary>
        public int? ResignationRequestCode { get; set; }
        /// <summary>
        /// Required can never fail on an int because an int cannot be null, so the Range check from
        /// 1 is what rejects the default 0, and it reports the same EmployeeCodeRequired message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }
        /// <summary>
        /// The yyyy-MM-dd format applies when editing as well as when displaying, so an edit field
        /// shows the date without a time part.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationDateLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ResignationDate { get; set; }
        /// <summary>
        /// Required rejects null, empty or whitespace-only text, and the custom HijriDate check
        /// reports MsgInvalidHijriDateFormat from ValidationMessageRes; nothing in this class
        /// derives this string from ResignationDate.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string ResignationDateHijri { get; set; }
        /// <summary>
        /// No string can be longer than int.MaxValue characters, so in effect only the Required
        /// check constrains this field.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        /// <summary>
        /// The Range covers every byte value from 0 to 255, so any reason code passes, including 0;
        /// the label key is shared with ResignationName.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationReasonLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        [Range(0, byte.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        public byte ResignationCode { get; set; }
        /// <summary>
        /// As with EmployeeCode, the Range from 1 turns an unset 0 into the TrackCodeRequired
        /// error.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        /// <summary>
        /// Approval states are raw bytes with no validation attributes, so any byte value is
        /// accepted here and in HRApproval.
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
        /// <summary>
        /// Unlike ResignationDateHijri, this Hijri string has no Required or HijriDate check, and
        /// neither do CreationDateHijri and ModificationDateHijri.
        /// </summary>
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
        /// This is required even though PostingDate itself is nullable and unvalidated, so a
        /// request fails validation without this Hijri text even when PostingDate is null.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "PostingDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PostingDateHijri { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "AttachementFilePathLabel")]
        public string AttachementFilePath { get; set; }
        public string Filebase64 { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public byte? DisclaimerDepartmentApproval { get; set; }
        public int? DisclaimerTrackCode { get; set; }
        public bool IsFromMobile { get; set; }
        public bool CanTakeAction { get; set; }

        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public string UserPendingName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        /// <summary>
        /// Uses the same ResignationReasonLabel key as ResignationCode, so both appear under one
        /// label.
        /// </summary>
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
        /// These four flags and the two terms file names exist only on this API model;
        /// ResignationRequestModel and the grid row do not have them.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "SalaryAdvanceRequiredLabel")]
        public bool SalaryAdvanceRequired { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "AirTicketRequiredLabel")]
        public bool AirTicketRequired { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "VisaRequiredLabel")]
        public bool VisaRequired { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "TermsAndConditionsReadLabel")]
        public bool IsTermsAndConditionsRead { get; set; }
        public string TermsAndConditionsFileNameAr { get; set; }
        public string TermsAndConditionsFileNameEn { get; set; }

        /// <summary>
        /// Holds API signature rows; the constructor supplies an empty list, but the public setter
        /// can still replace it with null.
        /// </summary>
        public List<ApiResignationRequestSignatureModel> ResignationRequestSignatures { get; set; }
        /// <summary>
        /// Navigation objects are separate references with no link in this class to their scalar
        /// codes, so setting TrackCode does not update TrackCodeNavigation, and setting
        /// TrackCodeNavigation does not update TrackCode.
        /// </summary>
        public virtual ApiEmployeeModel EmployeesCodeNavigation { get; set; }
        public virtual SecurityUserModel CreatorUserNavigation { get; set; }
        public virtual SecurityUserModel HRApprovalUserNavigation { get; set; }
        public virtual SecurityUserModel ModifierUserNavigation { get; set; }
        public virtual ApiRequestStatusModel DepartmentApprovalStatusNavigation { get; set; }
        public virtual ApiRequestStatusModel HRApprovalStatusNavigation { get; set; }
        public virtual ApiRequestStatusModel DisclaimerDepartmentApprovalNavigation { get; set; }
        public virtual ApiTrackModel DisclaimerTrackCodeNavigation { get; set; }
        public virtual ApiTrackModel TrackCodeNavigation { get; set; }
        public virtual ResignationReasonModel ResignationReasonCodeNavigation { get; set; }
        /// <summary>
        /// A self-referencing list of other requests of this same type; it starts null because the
        /// constructor does not create it.
        /// </summary>
        public virtual List<ApiResignationRequestModel> ResignationCancelRequestNumberNavigation { get; set; }
        public List<RequestSignaturesFileModel> DisclaimerRequestSignatureFils { get; set; }


        /// <summary>
        /// Only the signature list is created here, so code can enumerate
        /// ResignationRequestSignatures on a new instance without a null check.
        /// </summary>
        public ApiResignationRequestModel()
        {
            ResignationRequestSignatures = new List<ApiResignationRequestSignatureModel>();

        }
        /// <summary>
        /// Declared after the constructor and, like the other navigation lists, left null until
        /// something assigns it.
        /// </summary>
        public virtual List<ReplacementOrganizationStructureModel> ReplacementOrganizationStructures { get; set; }

    }
}
