/*
 * Holds one vacation line of a combined request: its type, day count, Gregorian and Hijri date
 * ranges, optional times and mission data. The fields are validated through data-annotation
 * attributes and labelled through resource-based display names. CombinedVacationsRequestModel
 * keeps a list of these in CombinedVacationsRequestDetails. Two of the formatted-time properties
 * derive text from TimeFrom and TimeTo on every read, and the third returns a constant.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.Base;

namespace Models.WorkFlow
{
    public class CombinedVacationsRequestDetailModel
    {
        public int VacationRequestDetailCode { get; set; }

        public long VacationRequestId { get; set; }

        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "VacationTypeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "VacationTypeRequired")]
        public byte VacationTypeId { get; set; }

        /// <summary>
        /// The Range of 1 to 255 covers every positive byte, so 0 is the only value rejected, with
        /// the DaysCountRange message. 0 is also what an unset field holds, and Required can't fire
        /// on a byte.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "DaysCountRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "DaysCountRange")]
        public byte DaysCount { get; set; }

        /// <summary>
        /// DisplayFormat shows the date as a four-digit year, month and day joined by dashes.
        /// ApplyFormatInEditMode keeps that pattern in edit inputs too.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "FromDateLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// Apart from labels and format, GreaterDate ties this value to the property named by the
        /// string "FromDate" with EnableEquality set. A rename of FromDate must also change that
        /// string.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ToDateLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "ToDateRequired")]
        [GreaterDate(EarlierDateField = "FromDate", ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "MsgToDateLessThanFromDate", EnableEquality = true)]
        public DateTime ToDate { get; set; }

        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "FromDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string FromDateHijri { get; set; }

        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "ToDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string ToDateHijri { get; set; }

        public byte HolidayAndDayoffCount { get; set; }
        public bool ShowVacationTime { get; set; }


        [Display(Name = "MissionPlaceLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public string MissionPlace { get; set; }

        /// <summary>
        /// Shares the MissionPlaceLabel resource key with MissionPlace, so both show the same
        /// caption.
        /// </summary>
        [Display(Name = "MissionPlaceLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public int? MissionPlaceCode { get; set; }
        public string MissionPlaceCodeStr { get; set; }
        public int? Period { get; set; }
        public string Periodstr { get; set; }
        public int? PYear { get; set; }
        public bool? MandatoryComment { get; set; }
        public bool? AttachedFileMandatory { get; set; }
        public double? EffectDaysCount { get; set; }
        public double? FixedNumberOfDays { get; set; }

        [Display(Name = "TimeFromLabel", ResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes))]
        public TimeSpan? TimeFrom { get; set; }

        /// <summary>
        /// hh\:mm keeps only the hours and minutes of the TimeSpan, escaping the colon. For
        /// example, 8 h 30 min gives "08:30", 25 h gives "01:00" because the day part is dropped,
        /// and a null TimeFrom gives an empty string.
        /// </summary>
        public string TimeFromFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", TimeFrom);
            }
        }

        /// <summary>
        /// Always returns "00:30" regardless of TimeFrom.
        /// </summary>
        public string TimeFromFormatted1
        {
            get
            {
                return "00:30";
            }
        }

        [Display(Name = "TimeToLabel", ResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes))]
        public TimeSpan? TimeTo { get; set; }

        public string TimeToFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", TimeTo);
            }
        }

    }
}
