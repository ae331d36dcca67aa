/*
 * Describes a combined vacation request as one object: a header that carries a Table attribute
 * naming dbo.WF_VacationRequest and VacationRequestId as its key, a list of
 * CombinedVacationsRequestDetailModel lines, and many display strings for names, approvals,
 * signatures and disclaimers. Three read-only properties derive values from other members: two
 * join lists of vacation type names with dashes, and one tests SignatureCommentInverse. The
 * constructor creates the detail and balance lists so callers can add to them at once.
 * RequestsFiles and the two name lists stay null until assigned.
 */
using Models.Base;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Models.WorkFlow
{
    [Table("WF_VacationRequest", Schema = "dbo")]
    [PrimaryKey("VacationRequestId")]
    public class CombinedVacationsRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so it can hold no value at all, unlike the non-null long VacationRequestId on
        /// each detail line.
        /// </summary>
        public long? VacationRequestId { get; set; }

        /// <summary>
        /// Range with a lower bound of 1 is what turns away an unset EmployeeId. An int is never
        /// null, so its default 0 passes Required and only Range rejects it. Both checks report the
        /// EmployeeCodeRequired message.
        /// </summary>
        [Display(Name = "EmployeeCodeLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        /// <summary>
        /// Carries no Range or Required, unlike DaysCount on the detail lines, so 0 is accepted on
        /// the header.
        /// </summary>
        [Display(Name = "DaysCountLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public byte DaysCount { get; set; }

        [Display(Name = "CommentLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        public int AddBy { get; set; }

        [Display(Name = "AddDateLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AddDate { get; set; }

        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public int? HRApprovalUserId { get; set; }
        public DateTime? HRApprovalDate { get; set; }

        [Display(Name = "HRApprovalCommentLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public string HRApprovalComment { get; set; }
        public byte MainType { get; set; }
        public long? CancelRequestNumber { get; set; }
        public double? CurrentBalance { get; set; }
        public double? NewBalance { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? FromDate { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ToDate { get; set; }

        /// <summary>
        /// The header's Hijri dates are plain strings with no Required or HijriDate checks, unlike
        /// the ones on each detail line.
        /// </summary>
        public string FromDateHijri { get; set; }
        public string ToDateHijri { get; set; }
        public string AddDateHijri { get; set; }
        public string HRApprovalDateHijri { get; set; }

        [Display(Name = "ReplacementEmployeeCodeLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public int? ReplacementEmployeeCode { get; set; }

        /// <summary>
        /// TrackCode is a plain int, so Required never sees it as missing. An unset value reaches
        /// validation as 0 and passes, as no Range is attached.
        /// </summary>
        [Display(Name = "TrackCodeLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        [Display(Name = "SalaryAdvanceRequiredLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public bool SalaryAdvanceRequired { get; set; }

        [Display(Name = "AirTicketRequiredLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public bool AirTicketRequired { get; set; }

        public bool? Canceled { get; set; }

        /// <summary>
        /// Each element carries its own dates, type and day count with their own validation
        /// attributes. The constructor sets this to an empty list, so it is non-null on a new model
        /// unless a caller assigns null.
        /// </summary>
        public List<CombinedVacationsRequestDetailModel> CombinedVacationsRequestDetails { get; set; }

        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public string EmployeeName { get; set; }

        public string PositionName { get; set; }
        public string SectionName { get; set; }

        [Display(Name = "DepartmentApprovalLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public string DepartmentApprovalName { get; set; }

        [Display(Name = "HRApprovalLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }

        public string TrackName { get; set; }

        [Display(Name = "AddByNameLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public string AddByName { get; set; }
        public byte SignatureApprove { get; set; }
        public long VacationRequestSignatureId { get; set; }
        public byte VacationTypeId { get; set; }
        public byte? Status { get; set; }
        public double? CalcelLink { get; set; }
        public int? RequesStatus { get; set; }
        public int? StepNumber { get; set; }
        public string FileName { get; set; }

        [Display(Name = "IsBridgeLabel", ResourceType = typeof(Models.WorkFlow.Resources.TrackRes))]
        public bool IsBridge { get; set; }

        public bool IsCombined { get; set; }

        public double UnitNumber { get; set; }
        public string UserPendingName { get; set; }

        public List<string> VacationTypeNameList { get; set; }

        /// <summary>
        /// Joins the names in VacationTypeNameList with dashes: ["Annual", "Sick"] gives
        /// "Annual-Sick", and a single name comes back unchanged. Both a null list and an empty
        /// list give an empty string, so views can bind it without a null check.
        /// </summary>
        public string VacationTypeName
        {
            get
            {
                if (VacationTypeNameList == null)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Join("-", VacationTypeNameList);
                }

            }
        }


        public List<string> VacationTypeNameArList { get; set; }
        /// <summary>
        /// Applies the same joining rule to VacationTypeNameArList, independently of
        /// VacationTypeNameList, so the two strings differ whenever the lists do.
        /// </summary>
        public string VacationTypeNameAr
        {
            get
            {
                if (VacationTypeNameArList == null)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Join("-", VacationTypeNameArList);
                }
            }
        }
        /// <summary>
        /// True whenever SignatureCommentInverse holds any text, even a single space. Null and ""
        /// give false. The flag is recomputed on every read and can't be set directly.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        public string DisclaimerApprovalName { get; set; }
        public string DisclaimerApprovalState { get; set; }

        [Display(Name = "DisclaimerRequiredLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public bool IsHaveDisclaimer { get; set; }
        public byte? DisclaimerDepartmentApproval { get; set; }
        public int? DisclaimerTrackCode { get; set; }
        public string RepacementName { get; set; }
        public string MissionPlace { get; set; }
        public string SignatureComment { get; set; }
        public string SignatureCommentInverse { get; set; }
        public bool TrackIsOrdered { get; set; }
        public int FirstStepNumber { get; set; }
        public bool TrackCanceledExist { get; set; }
        /// <summary>
        /// Typed int, so it can hold totals above the 255 that a single byte DaysCount allows.
        /// </summary>
        public int SumDaysCount { get; set; }
        public double? SumEffectDaysCount { get; set; }

        [Display(Name = "DisclaimerSignatureDateLabel", ResourceType = typeof(Models.WorkFlow.Resources.VacationRequestRes))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? DisclaimerSignatureDate { get; set; }
        /// <summary>
        /// Has the Hijri format check but no Required, so whether null or empty text passes rests
        /// on the HijriDate attribute alone.
        /// </summary>
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string DisclaimerSignatureDateHijri { get; set; }

        public string EmployeeCodes { get; set; }
        public bool CantEdit { get; set; }

        [Display(Name = "TimeFromLabel", ResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes))]
        public TimeSpan? TimeFrom { get; set; }
        [Display(Name = "TimeToLabel", ResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes))]
        public TimeSpan? TimeTo { get; set; }
        public bool ShowVacationTime { get; set; }

        public int? MissionPlaceCode { get; set; }
        public int? Period { get; set; }
        public int? PYear { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public double? EffectDaysCount { get; set; }
        public bool IsFromMobile { get; set; }

        [Display(Name = "CompensationDateLabel", ResourceType = typeof(Models.WorkFlow.Resources.VacationRequestRes))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? CompensationDate { get; set; }
        public bool DisplayFromSig { get; set; }

        public virtual EmployeeModel EmployeeCodeNavigation { get; set; }

        /// <summary>
        /// Set to an empty list by the constructor, unlike RequestsFiles below, which starts null.
        /// </summary>
        public List<VacationsBalancesModel> EmpVacationBalances { get; set; }

        public List<RequestsFileModel> RequestsFiles { get; set; }

        /// <summary>
        /// Only CombinedVacationsRequestDetails and EmpVacationBalances are created here.
        /// RequestsFiles, VacationTypeNameList and VacationTypeNameArList stay null, which
        /// VacationTypeName and VacationTypeNameAr already handle by returning an empty string;
        /// code that reads RequestsFiles must assign or check it first.
        /// </summary>
        public CombinedVacationsRequestModel()
        {
            CombinedVacationsRequestDetails = new List<CombinedVacationsRequestDetailModel>();
            EmpVacationBalances = new List<VacationsBalancesModel>();
        }
    }
}
