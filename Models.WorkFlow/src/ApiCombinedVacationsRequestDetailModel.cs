/*
 * Holds one vacation line of a combined request, with validation attributes that reject a zero
 * type or day count and missing Gregorian or Hijri dates, plus formatted time strings read from
 * TimeFrom and TimeTo. It carries the same fields and checks as
 * CombinedVacationsRequestDetailModel, except that its year property is spelled Pyear and it adds
 * a VacationTypeName string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.Base;

namespace Models.WorkFlow
{
    public class ApiCombinedVacationsRequestDetailModel
    {
        public int VacationRequestDetailCode { get; set; }

        public long VacationRequestId { get; set; }

        /// <summary>
        /// A byte can't be null, so Required passes any value and the Range check does the work.
        /// Since a byte never exceeds 255, the Int32.MaxValue bound never triggers: 0 fails with
        /// the VacationTypeRequired message, and 7 passes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "VacationTypeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "VacationTypeRequired")]
        public byte VacationTypeId { get; set; }

        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "DaysCountRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "DaysCountRange")]
        public byte DaysCount { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "FromDateLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// GreaterDate names FromDate through a string and has EnableEquality set. Renaming
        /// FromDate means editing that string as well, since the compiler won't track it.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ToDateLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "ToDateRequired")]
        [GreaterDate(EarlierDateField = "FromDate", ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes), ErrorMessageResourceName = "MsgToDateLessThanFromDate", EnableEquality = true)]
        public DateTime ToDate { get; set; }

        /// <summary>
        /// These Hijri dates are strings, so Required does reject null, empty and whitespace-only
        /// text here, and HijriDate adds a format check on top.
        /// </summary>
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

        [Display(Name = "MissionPlaceLabel", ResourceType = typeof(Models.WorkFlow.Resources.CombinedVacationsRequestRes))]
        public int? MissionPlaceCode { get; set; }
        public string MissionPlaceCodeStr { get; set; }
        public int? Period { get; set; }
        public string Periodstr { get; set; }
        public int? Pyear { get; set; }
        public bool? MandatoryComment { get; set; }
        public bool? AttachedFileMandatory { get; set; }
        public double? EffectDaysCount { get; set; }
        public double? FixedNumberOfDays { get; set; }

        [Display(Name = "TimeFromLabel", ResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes))]
        public TimeSpan? TimeFrom { get; set; }

        /// <summary>
        /// The custom TimeSpan format hh\:mm prints hours and minutes with the colon escaped and
        /// drops days and seconds. For example, 9 h 5 min gives "09:05", 1 day 2 h gives "02:00",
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
        /// Returns the fixed text "00:30" whatever TimeFrom holds.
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

        /// <summary>
        /// Formats TimeTo the same way, so 14 h gives "14:00" and null gives an empty string.
        /// </summary>
        public string TimeToFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", TimeTo);
            }
        }


        public string VacationTypeName { get; set; }
    }
}
