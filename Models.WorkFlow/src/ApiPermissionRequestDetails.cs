/*
 * Holds one time-permission request as it arrives through the API, together with data-annotation
 * metadata that gives each field a localized label and error text from the resource classes. The
 * standard DataAnnotations validator drives the attribute checks (Required, Range, HijriDate) and
 * also calls the class's own Validate method, but only after the attribute checks have passed. The
 * two formatted properties derive read-only hh:mm strings from the stored TimeSpan values.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.Base.Resources;


namespace Models.WorkFlow
{
    /// <summary>
    /// Request details sent over the API. Validate only flags a TimeTo that is not after TimeFrom
    /// when IsNextDay is false; it runs through IValidatableObject only if that interface is
    /// declared, which this class does.
    /// </summary>
    public class ApiPermissionRequestDetails : IValidatableObject
    {
        /// <summary>
        /// Has no Range attribute here, so a code of 0 passes validation, unlike the grid models,
        /// which require at least 1.
        /// </summary>
        public byte TimePermissionCode { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionStatusLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionStatusRequired")]
        public byte ComeLateOrOutEarly { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionsDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionsDateRequired")]
        public DateTime PermissionsDate { get; set; }

        /// <summary>
        /// Kept as text rather than a DateTime; the HijriDate attribute checks its format and
        /// reports failures with the shared validation message resource.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionsDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionsDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PermissionsDateHijri { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }
        /// <summary>
        /// Formats with the custom TimeSpan pattern hh\:mm, which shows only the hours component,
        /// so days are dropped: 8 h 5 min gives 08:05, and 1 day 2 h 30 min gives 02:30.
        /// </summary>
        public string TimeFromFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}",TimeFrom);
            }

        }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }
        public string TimeToFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}",TimeTo);
            }

        }

        /// <summary>
        /// Nothing in this class computes it from TimeFrom and TimeTo; the sender supplies it.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public int TotalMinutes { get; set; }

        /// <summary>
        /// When true, TimeTo may equal or precede TimeFrom, as in 22:00 to 01:00; when false, that
        /// same pair fails Validate.
        /// </summary>
        public bool IsNextDay { get; set; }

        public byte? PartShiftNo { get; set; }

        public int? MissionPlaceCode { get; set; }

        public string MissionPlaceCodeStr { get; set; }

        public byte Period { get; set; }

        public  byte  MainType { get; set; }

        public short PYear { get; set; }

        public  byte DepartmentApproval { get; set; }

        public  byte HRApproval { get; set; }

        public  int AddBy { get; set; }

        public bool IsFromMobile { get; set; }

        public string AddDateHijri { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AddDate { get; set; }


        /// <summary>
        /// Range 1 to Int32.MaxValue reuses the required message, so 0 or a negative id is reported
        /// as missing.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "File")]
        public string AttachementFilePath { get; set; }

        public string Filebase64 { get; set; }
        public string Reason { get; set; }

        /// <summary>
        /// Yields at most one result and attaches it to the TimeTo member, so the error shows
        /// against that field; equal times also fail, for example 09:00 to 09:00 with IsNextDay
        /// false.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (TimeTo <= TimeFrom && !IsNextDay)
                yield return new ValidationResult(PermissionRequestRes.MsgFromTimeGreaterThanToTime, new[] { "TimeTo" });
        }
    }
}
