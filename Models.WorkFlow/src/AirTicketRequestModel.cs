/*
 * Air ticket request entity mapped to WF_AirTicketRequest. It holds validated form fields for
 * employee, dates, airlines, condition, track and passenger counts, plus audit fields, display
 * names for views, and navigation to related rows, offers and signatures. Three methods stamp the
 * entity at different points: CreateFactory builds a new request for the current user,
 * SetFactoryBeforeEdit writes modification data and decides CantEdit before an edit, and
 * CreateFactoryForCancelRequest re-keys and re-stamps an instance as a cancel request. Each method
 * takes the caller's client time and Hijri text rather than reading the clock itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow.Resources;
using Models.Common;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    [Table("WF_AirTicketRequest", Schema = "dbo")]
    [PrimaryKey("AirTicketRequestCode")]
    public class AirTicketRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable key that stays null before the row is saved; CreateFactoryForCancelRequest
        /// overwrites it with the id it is given.
        /// </summary>
        public int? AirTicketRequestCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "EmployeeCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketFromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceName = "AirTicketFromDateRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public DateTime TicketFromDate { get; set; }

        /// <summary>
        /// Each Gregorian ticket date has a required Hijri string twin checked by HijriDate, with
        /// its format message from ValidationMessageRes. Nothing in this class derives one value
        /// from the other.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketFromDateHijriLabel")]
        [HijriDate(ErrorMessageResourceName = "MsgInvalidHijriDateFormat", ErrorMessageResourceType = typeof(ValidationMessageRes))]
        [Required(ErrorMessageResourceName = "AirTicketFromDateHijriRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public string TicketFromDateHijri { get; set; }

        /// <summary>
        /// Unlike the offer model's date pairs, this GreaterDate rule sets EnableEquality, and it
        /// names TicketFromDate as a string.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [GreaterDate(EarlierDateField = "TicketFromDate", EnableEquality = true, ErrorMessageResourceName = "ToDateGreaterThanFromDate", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "AirTicketToDateRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public DateTime TicketToDate { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketToDateHijriLabel")]
        [HijriDate(ErrorMessageResourceName = "MsgInvalidHijriDateFormat", ErrorMessageResourceType = typeof(ValidationMessageRes))]
        [Required(ErrorMessageResourceName = "AirTicketToDateHijriRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public string TicketToDateHijri { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceName = "CommentExceededMaxLength", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public string Comment { get; set; }

        /// <summary>
        /// Track, condition and going airline all use Range(1, int.MaxValue), so 0, the int
        /// default, fails with the matching Required message.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "TrackCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "TrackCodeRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "TrackCodeRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int TrackCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketConditionLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "AirTicketConditionRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "AirTicketConditionRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int AirTicketConditionCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "GoingAirlineLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "GoingAirlineRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "GoingAirlineRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int GoingAirlineCode { get; set; }

        /// <summary>
        /// The return airline is optional: null passes, and a supplied 0 fails Range.
        /// BackAirlineCodeNavigation supplies its names below.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "BackAirlineLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "BackAirlineRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int? BackAirlineCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }
        /// <summary>
        /// Points at another request of this same type: CancelRequestNumberNavigation holds that
        /// request, and InverseCancelRequestNumberNavigation holds the requests that point at this
        /// one.
        /// </summary>
        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public bool? Closed { get; set; }
        public short PYear { get; set; }
        public byte Period { get; set; }
        public byte MainType { get; set; }
        public int? ModifiedBy { get; set; }
        public bool IsFromMobile { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string TrackName { get; set; }
        public string SignatureComment { get; set; }
        public string AirTicketConditionName { get; set; }
        public string GoingAirlineName { get; set; }
        /// <summary>
        /// Computed from the loaded navigation: it returns the airline's Name when
        /// BackAirlineCodeNavigation is set and an empty string otherwise, so a missing return
        /// airline and an unloaded navigation both read as empty. A loaded airline whose Name is
        /// null still returns null.
        /// </summary>
        public string BackAirlineName
        {
            get
            {
                if (BackAirlineCodeNavigation != null)
                {
                    return BackAirlineCodeNavigation?.Name;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Follows the same rule as BackAirlineName but reads Arabic_Name.
        /// </summary>
        public string BackAirlineNameAr
        {
            get
            {
                if (BackAirlineCodeNavigation != null)
                {
                    return BackAirlineCodeNavigation?.Arabic_Name;
                }
                return string.Empty;
            }
        }
        public string CreatorName { get; set; }
        public string UserPendingName { get; set; }
        public int AirTicketRequestSignatureCode { get; set; }
        public int SignatureApprove { get; set; }
        public int AirTicketOfferCode { get; set; }

        /// <summary>
        /// The passenger counts carry Required but no Range, so any int, 0 included, passes
        /// validation.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AdultsCountLabel")]
        [Required(ErrorMessageResourceName = "AdultsCountRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int AdultsCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "ChildrensCountLabel")]
        [Required(ErrorMessageResourceName = "ChildrensCountRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int ChildrensCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "InfantsCountLabel")]
        [Required(ErrorMessageResourceName = "InfantsCountRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int InfantsCount { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "IsVoucherLabel")]
        public bool IsVoucher { get; set; }
        public decimal? AmountBalance { get; set; }
        public decimal? AmountAgreement { get; set; }
        public byte? PaymentPeriod { get; set; }
        public short? PaymentYear { get; set; }
        public double? UnitVacationNumber { get; set; }
        public bool TrackCanceledExist { get; set; }
        public List<AirTicketRequestSignatureModel> AirTicketRequestSignatures { get; set; }
        public string FileName { get; set; }
        public string Filebase64 { get; set; }
        /// <summary>
        /// Only SetFactoryBeforeEdit sets this, and only to true; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool CantEdit { get; set; }
        public bool TrackIsOrdered { get; set; }

        public virtual AirTicketConditionModel AirTicketConditionCodeNavigation { get; set; }
        public virtual AirlineModel BackAirlineCodeNavigation { get; set; }
        public virtual AirTicketRequestModel CancelRequestNumberNavigation { get; set; }
        public virtual SecurityUserModel CreatedByNavigation { get; set; }
        public virtual ApiRequestStatusModel DepartmentApprovalNavigation { get; set; }
        public virtual ApiEmployeeModel EmployeeCodeNavigation { get; set; }
        public virtual AirlineModel GoingAirlineCodeNavigation { get; set; }
        public virtual SecurityUserModel ModifiedByNavigation { get; set; }
        public virtual ApiTrackModel TrackCodeNavigation { get; set; }
        public virtual ICollection<AirTicketRequestModel> InverseCancelRequestNumberNavigation { get; set; }
        public virtual ICollection<AirTicketOfferModel> AirTicketOffers { get; set; }

        /// <summary>
        /// Only the signatures list is created here; AirTicketOffers and
        /// InverseCancelRequestNumberNavigation stay null until assigned.
        /// </summary>
        public AirTicketRequestModel()
        {
            AirTicketRequestSignatures = new List<AirTicketRequestSignatureModel>();
        }

        /// <summary>
        /// Builds an unsaved request for the current user. MainType and DepartmentApproval start at
        /// 0, and the creation audit fields come from the arguments. A null currentEmployeeCode
        /// becomes 0 through GetValueOrDefault, which the Range rule on EmployeeCode then rejects
        /// at validation. Dates, track, airlines and counts stay at their defaults for the caller
        /// to fill.
        /// </summary>
        public static AirTicketRequestModel CreateFactory(int currentUserCode, int? currentEmployeeCode, DateTime clientDateTime, string dateHijri)
        {
            return new AirTicketRequestModel()
            {
                MainType = 0,
                DepartmentApproval = 0,
                CreatedBy = currentUserCode,
                CreationDate = clientDateTime,
                CreationDateHijri = dateHijri,
                EmployeeCode = currentEmployeeCode.GetValueOrDefault(),
            };
        }

        /// <summary>
        /// Prepares a loaded request for editing: it writes the modification audit fields, resolves
        /// TrackName in the given language, then decides whether this user may edit.
        /// TrackCodeNavigation must be loaded before the call because it is dereferenced without a
        /// null check. Example: a request created by user 5, with MainType 0 and no approval, ends
        /// with CantEdit true when user 7 edits it, while for user 5 CantEdit keeps its prior
        /// value.
        /// </summary>
        public void SetFactoryBeforeEdit(int currentUserCode, DateTime clientDateTime, string dateHijri, Languages language)
        {
            EmployeeCode = EmployeeCode;
            ModifiedBy = currentUserCode;
            ModificationDate = clientDateTime;
            ModificationDateHijri = dateHijri;

            // Arabic selects TrackName, and every other language value falls back to TrackNameEn.
            TrackName = language == Languages.Arabic ? TrackCodeNavigation.TrackName : TrackCodeNavigation.TrackNameEn;

            // Any one condition locks editing: an existing approval, a MainType other than 0, or
            // an editor who is not the creator.
            if (HaveAnyApproval || MainType != 0 || CreatedBy != currentUserCode)
            {
                CantEdit = true;
            }
        }
        /// <summary>
        /// Re-stamps this instance as a cancel request: it sets the key to id and replaces the
        /// creator and creation dates with the current user's. Every other field,
        /// CancelRequestNumber included, keeps whatever it held.
        /// </summary>
        public void CreateFactoryForCancelRequest(int id, int currentUserCode, DateTime clientDateTime, string dateHijri)
        {
            AirTicketRequestCode = id;
            CreatedBy = currentUserCode;
            CreationDate = clientDateTime;
            CreationDateHijri = dateHijri;
        }
    }
}
