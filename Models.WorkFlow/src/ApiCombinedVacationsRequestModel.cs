/*
 * Carries one combined vacation request between the API and its callers. It holds the request
 * header, approval and signature state, replacement-employee and disclaimer details, and a list of
 * per-type detail rows. Data-annotation attributes attach localized labels from resource classes
 * and validation rules for EmployeeId, TrackCode, Comment and the Hijri disclaimer date. Three
 * members are computed: two hyphen-joined type names built from string lists, and a flag read from
 * the inverse signature comment. Everything else is plain stored data. The file also defines two
 * balance holders and the small base class that adds employee position and organization names.
 */
using Models.Personal;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    using System;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Inherits PositionName, SectionName, DepartmentName and LocationName from
    /// EmployeeDetailsModel at the end of this file, so those four names travel with the request
    /// fields.
    /// </summary>
    public class ApiCombinedVacationsRequestModel : EmployeeDetailsModel
    {
        public Nullable<long> VacationRequestId { get; set; }

        /// <summary>
        /// Because int cannot hold null, Required alone accepts the default 0; the Range attribute
        /// is what rejects 0 and negative codes, reusing the same required-message resource.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        /// <summary>
        /// Stored as a byte, so the day count is limited to 0 through 255, while SumDaysCount
        /// further down is an int.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "DaysCountLabel")]
        public byte DaysCount { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        public int AddBy { get; set; }

        /// <summary>
        /// Dates render as a four-digit year, month and day joined by hyphens, in display and edit
        /// fields alike; FromDate, ToDate, DisclaimerSignatureDate and CompensationDate use the
        /// same format.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "AddDateLabel")]
        public System.DateTime AddDate { get; set; }

        /// <summary>
        /// Approval states are held as raw bytes; their readable forms arrive separately in
        /// DepartmentApprovalName and HRApprovalName.
        /// </summary>
        public byte DepartmentApproval { get; set; }
        public byte Hrapproval { get; set; }

        public Nullable<int> HRApprovalUserId { get; set; }

        public Nullable<System.DateTime> HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }

        public byte MainType { get; set; }
        public Nullable<long> CancelRequestNumber { get; set; }
        /// <summary>
        /// Nullable doubles, so balances may be fractional and null means no balance was filled in.
        /// </summary>
        public Nullable<double> CurrentBalance { get; set; }
        public Nullable<double> NewBalance { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<System.DateTime> FromDate { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<System.DateTime> ToDate { get; set; }
        /// <summary>
        /// Hijri counterparts are preformatted strings kept beside the Gregorian DateTime values;
        /// this class does no conversion between them.
        /// </summary>
        public string FromDateHijri { get; set; }
        public string ToDateHijri { get; set; }
        public string AddDateHijri { get; set; }
        public string HRApprovalDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "ReplacementEmployeeCodeLabel")]
        public Nullable<int> ReplacementEmployeeCode { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "SalaryAdvanceRequiredLabel")]

        public bool SalaryAdvanceRequired { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "AirTicketRequiredLabel")]
        public bool AirTicketRequired { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "VisaRequiredLabel")]
        public bool VisaRequired { get; set; }
        public Nullable<bool> Canceled { get; set; }
        /// <summary>
        /// Per-type detail rows of the combined request, created empty by the constructor.
        /// </summary>
        public List<ApiCombinedVacationsRequestDetailModel> CombinedVacationsRequestDetails { get; set; }
        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }
        public string TrackName { get; set; }

        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        public byte SignatureApprove { get; set; }
        public long VacationRequestSignatureId { get; set; }
        public byte VacationTypeId { get; set; }
        public byte? Status { get; set; }
        public double? CalcelLink { get; set; }
        public int? RequesStatus { get; set; }
        public int? StepNumber { get; set; }
        public string FileName { get; set; }

        [Display(ResourceType = typeof(Resources.TrackRes), Name = "IsBridgeLabel")]
        public bool IsBridge { get; set; }


        public bool IsCombined { get; set; }
        public double UnitNumber { get; set; }
        public string UserPendingName { get; set; }
        /// <summary>
        /// Source for VacationTypeName below; it stays null unless a caller assigns it, and the
        /// getter treats null as no names.
        /// </summary>
        public List<string> VacationTypeNameList { get; set; }
        /// <summary>
        /// Rebuilt on every read: a null list gives an empty string, otherwise the names are joined
        /// with a hyphen, so a list of "Annual" and "Sick" yields "Annual-Sick" and an empty list
        /// yields an empty string.
        /// </summary>
        public string VacationTypeName
        {
            get
            {
                return VacationTypeNameList == null ? string.Empty : string.Join("-", VacationTypeNameList);
            }
        }
        public List<string> VacationTypeNameArList { get; set; }
        /// <summary>
        /// Same join as VacationTypeName, applied to the Arabic name list.
        /// </summary>
        public string VacationTypeNameAr
        {
            get
            {
                return VacationTypeNameArList == null ? string.Empty : string.Join("-", VacationTypeNameArList);
            }
        }

        /// <summary>
        /// True when SignatureCommentInverse holds any text, even only spaces; null or empty gives
        /// false, and with no setter the value always follows that comment.
        /// </summary>
        public bool IsInverse
        {
            get {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }

                return true;
            }
        }
        public string  DisclaimerApprovalName { get; set; }
        public string DisclaimerApprovalState { get; set; }
        [Display(ResourceType = typeof(Resources.CombinedVacationsRequestRes), Name = "DisclaimerRequiredLabel")]
        public bool IsHaveDisclaimer { get; set; }
        public byte? DisclaimerDepartmentApproval { get; set; }
        public int? DisclaimerTrackCode { get; set; }
        public string RepacementName { get; set; }
        public string ReplacementEmployeeName { get; set; }
        public string ReplacementEmployeePosition { get; set; }
        public string ReplacementEmployeeDivisionName { get; set; }
        public string ReplacementEmployeeDepartmentName { get; set; }
        public string ReplacementEmployeeSectionName { get; set; }

        public string MissionPlace { get; set; }
        public string SignatureComment { get; set; }
        public string SignatureCommentInverse { get; set; }
        public bool TrackIsOrdered { get; set; }
        public int FirstStepNumber { get; set; }
        public bool TrackCanceledExist { get; set; }
        /// <summary>
        /// Sums are stored, not computed from the detail rows, so whatever fills the model sets
        /// them; SumDaysCount is an int while SumEffectDaysCount is a nullable double that can hold
        /// fractional values.
        /// </summary>
        public int SumDaysCount { get; set; }
        public double? SumEffectDaysCount { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Display(ResourceType = typeof(Resources.VacationRequestRes), Name = "DisclaimerSignatureDateLabel")]

        public Nullable<System.DateTime> DisclaimerSignatureDate { get; set; }

        /// <summary>
        /// Checked by the HijriDate validation attribute from Models.Base, which reports
        /// MsgInvalidHijriDateFormat from ValidationMessageRes when validation fails.
        /// </summary>
        [Models.Base.HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string DisclaimerSignatureDateHijri { get; set; }
        public string EmployeeCodes { get; set; }
        public bool CantEdit { get; set; }

        /// <summary>
        /// Nullable TimeSpans labelled from PermissionRequestRes; ShowVacationTime below is a
        /// separate flag and is not derived from them.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PermissionRequestRes), Name = "TimeFromLabel")]
        public TimeSpan? TimeFrom { get; set; }

        [Display(ResourceType = typeof(Resources.PermissionRequestRes), Name = "TimeToLabel")]
        public TimeSpan? TimeTo { get; set; }
        public bool ShowVacationTime { get; set; }

        public Nullable<int> MissionPlaceCode { get; set; }
        public Nullable<int> Period { get; set; }
        public Nullable<int> PYear { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public Nullable<double> EffectDaysCount { get; set; }
        public bool IsFromMobile { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Display(ResourceType = typeof(Resources.VacationRequestRes), Name = "CompensationDateLabel")]
        public Nullable<System.DateTime> CompensationDate { get; set; }
        public bool DisplayFromSig { get; set; }
        /// <summary>
        /// Virtual navigation that the constructor does not create, so it stays null until loaded
        /// or assigned; RequestsFiles likewise starts null.
        /// </summary>
        public virtual EmployeeModel EmployeeCodeNavigation { get; set; }
        public List<VacationsBalancesModel> EmpVacationBalances { get; set; }
        public List<RequestsFileModel> RequestsFiles { get; set; }

        public int BranchId { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Pre-creating these two lists lets code append detail rows and balances directly.
        /// VacationTypeNameList, VacationTypeNameArList and RequestsFiles are left null.
        /// </summary>
        public ApiCombinedVacationsRequestModel()
        {
            CombinedVacationsRequestDetails = new List<ApiCombinedVacationsRequestDetailModel>();
            EmpVacationBalances = new List<VacationsBalancesModel>();
        }
    }

    /// <summary>
    /// Four balance buckets held as doubles; unlike EmployeeInfoAndVacationBalance it has no total
    /// or pending values.
    /// </summary>
    public class VacationBalanceModel
    {
        public double Annual { get; set; }
        public double DayOff { get; set; }
        public double Holiday { get; set; }
        public double Other { get; set; }
    }

    /// <summary>
    /// Combines employee profile strings with current and pending balances. TotalVacationsBalance
    /// and TotalPendingVacationsBalance are stored values, not sums computed from the four buckets,
    /// so the code that fills them decides their values.
    /// </summary>
    public class EmployeeInfoAndVacationBalance
    {
        public double Annual { get; set; }
        public double DayOff { get; set; }
        public double Holiday { get; set; }
        public double Other { get; set; }
        public double TotalVacationsBalance { get; set; }
        public double PendingAnnual { get; set; }
        public double PendingDayOff { get; set; }
        public double PendingHoliday { get; set; }
        public double PendingOther { get; set; }
        public double TotalPendingVacationsBalance { get; set; }
        public string PositionName { get; set; }
        public string Position { get; set; }
        public string LocationName { get; set; }
        public string DivisionName { get; set; }
        public string DepartmentName { get; set; }
        public string SectionName { get; set; }
        /// <summary>
        /// Hiring, birth and experience dates come as preformatted Gregorian and Hijri strings
        /// rather than DateTime values.
        /// </summary>
        public string HiringDateString { get; set; }
        public string HiringDateHijri { get; set; }
        public string UserImage { get; set; }
        public Nullable<byte> Active { get; set; }
        public string VacationCalcWayName { get; set; }
        public string BirthDate { get; set; }
        public string BirthDateHijri { get; set; }
        public string ExperienceDate { get; set; }
        public string ExperienceDateHijri { get; set; }
        public Nullable<byte> BankCode { get; set; }
    }

    /// <summary>
    /// Base class of ApiCombinedVacationsRequestModel that supplies the four organization and
    /// position names.
    /// </summary>
    public class EmployeeDetailsModel
    {
        public string PositionName { get; set; }
        public string SectionName { get; set; }
        public string DepartmentName { get; set; }
        public string LocationName { get; set; }
    }
}
