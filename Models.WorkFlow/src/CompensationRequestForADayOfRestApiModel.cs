/*
 * Carries one compensation request for a day of rest between the API and its clients. It holds the
 * request fields with localized validation messages, the approval and final-approval state,
 * display names, and nested navigation objects and signature rows. CreateFactory builds a new
 * request from the caller's identity and clock. SetFactoryBeforeEdit is then used on an already
 * loaded request to stamp the editor and decide whether it must be locked. The constructor starts
 * the signature list as an empty list rather than null.
 */
using Models.BasicData;
using Models.Base;
using Models.Base.Resources;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class CompensationRequestForADayOfRestApiModel
    {
        public long? CompensationRequestForADayOfRestId { get; set; }
        /// <summary>
        /// Required alone cannot reject a non-nullable int, because a value is always present. The
        /// Range of 1 to int.MaxValue is what rejects the default 0. For example, CreateFactory
        /// with a null employee code stores 0, which fails here.
        /// </summary>
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }
        public string EmployeeCodes { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public int RecordAddBy { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }
        /// <summary>
        /// DepartmentApproval and HRApproval hold RequestActionEnum values cast to byte.
        /// CreateFactory sets both to Wait.
        /// </summary>
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public int? HRApprovalUserId { get; set; }
        public DateTime? HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }
        public byte? RequesStatus { get; set; }
        public long? CancelRequestNumber { get; set; }
        public string AddDateHijri { get; set; }
        public string HRApprovalDateHijri { get; set; }
        /// <summary>
        /// As with EmployeeCode, Range is what rejects 0. CreateFactory never sets TrackCode, so a
        /// fresh request fails validation until a track is chosen.
        /// </summary>
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        public List<RequestsFileModel> RequestsFiles { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }
        /// <summary>
        /// DisplayFormat keeps the date-only yyyy-MM-dd form even in edit mode. Required adds
        /// nothing to a non-nullable DateTime.
        /// </summary>
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "RequestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationRequestForADayOfRestDateRequired")]
        public DateTime RequestDate { get; set; }
        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// Required rejects a null or empty string, and HijriDate checks the format, taking its
        /// message from the shared ValidationMessageRes.
        /// </summary>
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "CompensationRequestDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationRequestDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }
        /// <summary>
        /// Any true value here makes SetFactoryBeforeEdit lock the request.
        /// </summary>
        public bool HaveAnyApproval { get; set; }
        public string UserPendingName { get; set; }
        public int SignatureApprove { get; set; }
        public long CompensationRequestForADayOfRestSignatureId { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        /// <summary>
        /// Holds a FormMainTypeEnum value as a byte. CreateFactory sets New, and any other value
        /// locks editing in SetFactoryBeforeEdit.
        /// </summary>
        public byte MainType { get; set; }
        public string CompensationType { get; set; }
        public int AllowanceType { get; set; }
        public string AllowanceTypeName { get; set; }
        public double Factor { get; set; }
        public byte FactorTypeCode { get; set; }
        public double? BalanceFactor { get; set; }
        public byte? BalanceFactorTypeCode { get; set; }
        public string FactorTypeName { get; set; }
        public int? ItemNumber { get; set; }
        /// <summary>
        /// There is no Range attribute here, unlike EmployeeCode and TrackCode, so these attributes
        /// do not reject 0.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationAllowanceTypeRequired")]
        public int CompensationAllowanceTypeCode { get; set; }
        public byte FinalApproval { get; set; }
        public int? FinalApprovalTrackCode { get; set; }
        public double? FinalCompensationDayAfterFactor { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "FinalApprovalDateLable")]
        public DateTime? FinalApprovalDate { get; set; }
        public string FinalApprovalDateHijri { get; set; }
        public byte? Period { get; set; }
        public short? PYear { get; set; }
        public string FinalApprovalName { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "FinalApprovalLabel")]
        public string FinalApprovalState { get; set; }
        public bool TrackCanceledExist { get; set; }
        /// <summary>
        /// SetFactoryBeforeEdit only ever sets this to true. Nothing in this class resets it to
        /// false.
        /// </summary>
        public bool CantEdit { get; set; }
        public List<ApiRequestSignaturesFileModel> RequestSignaturesFiles { get; set; }

        public CompensationAllowanceTypeCustomModel CompensationAllowanceTypeCodeNavigation { get; set; }

        public List<CompensationAllowanceTypeCustomModel> CompensationAllowanceTypeList { get; set; }

        public List<CompensationRequestForADayOfRestSignatureApiModel> CompensationRequestForADayOfRestSignatures { get; set; }
        public SecurityUserModel CreatedByNavigation { get; set; }

        /// <summary>
        /// Two different EmployeeModel types are imported, one from BasicData and one from
        /// Personal, so each is written with its full namespace to stay unambiguous.
        /// </summary>
        public Models.BasicData.EmployeeModel EmployeeCodeNavigation { get; set; }

        public RequestTypeModel RequestTypeCodeNavigation { get; set; }

        public ApiTrackModel TrackCodeNavigation { get; set; }

        public ApiRequestStatusModel WfRequestStatus { get; set; }
        public SecurityUserModel ModifiedByNavigation { get; set; }
        /// <summary>
        /// The label resource comes from MonthlyEffectRequestRes rather than this request's own
        /// resources.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "DependOnLabel")]
        public byte DependOn { get; set; }
        public Models.Personal.EmployeeModel EmployeeInfo { get; set; }
        public RequestTypeModel RequestType { get; set; }
        public bool IsFromMobile { get; set; }

        public CompensationRequestForADayOfRestApiModel()
        {
            CompensationRequestForADayOfRestSignatures = new List<CompensationRequestForADayOfRestSignatureApiModel>();
        }

        /// <summary>
        /// Both the add date and the request date take clientDateTime, and both Hijri strings take
        /// dateHijri. A null currentEmployeeCode becomes 0 through GetValueOrDefault, which leaves
        /// EmployeeCode failing its Range check.
        /// </summary>
        public static CompensationRequestForADayOfRestApiModel CreateFactory(int currentUserCode, int? currentEmployeeCode, DateTime clientDateTime, string dateHijri)
        {
            return new CompensationRequestForADayOfRestApiModel()
            {
                MainType = (byte)FormMainTypeEnum.New,
                DepartmentApproval = (byte)RequestActionEnum.Wait,
                HRApproval = (byte)RequestActionEnum.Wait,
                RecordAddBy = currentUserCode,
                RecordAddDate = clientDateTime,
                AddDateHijri = dateHijri,
                RequestDate = clientDateTime,
                RequestDateHijri = dateHijri,
                EmployeeCode = currentEmployeeCode.GetValueOrDefault()
            };
        }

        /// <summary>
        /// TrackCodeNavigation must be set before this call, because its name fields are read
        /// without a null check.
        /// </summary>
        public void SetFactoryBeforeEdit(int currentUserCode, DateTime clientDateTime, string dateHijri, Languages language)
        {
            EmployeeCode = EmployeeCode;
            RecordLastChangeBy = currentUserCode;
            RecordChangeDate = clientDateTime;
            // Arabic picks TrackName, and every other language gets TrackNameEn.
            TrackName = language == Languages.Arabic ? TrackCodeNavigation.TrackName : TrackCodeNavigation.TrackNameEn;
            // Editing is locked if any one of three conditions holds. These are an existing
            // approval, a MainType other than New, or a caller who is not the creator. For
            // example, with RecordAddBy 5 and currentUserCode 7, CantEdit becomes true even with
            // no approvals.
            if (HaveAnyApproval || MainType != (byte)FormMainTypeEnum.New || RecordAddBy != currentUserCode)
            {
                CantEdit = true;
            }
        }
    }
}
