/*
 * Holds the settings of one time-permission type: minute limits and count limits per day and
 * month, salary, vacation and appraisal effects, approval requirements, and boolean rules on
 * attachments, fingerprints, holidays and adjacent vacations. It has no table mapping or
 * validation attributes, and nothing here reads the values. Many settings are nullable, so an
 * unset limit stays distinct from zero or false.
 */
using Models.Personal;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class TimePermissionsTypeModel
    {
        /// <summary>
        /// A byte, so codes range from 0 to 255.
        /// </summary>
        public byte TimePermissionCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public bool? Closed { get; set; }



        /// <summary>
        /// Both limits are optional, and nothing here checks that MinimumMinutes does not exceed
        /// MaximumMinutes.
        /// </summary>
        public int? MaximumMinutes { get; set; }

        public int? MinimumMinutes { get; set; }

        /// <summary>
        /// These are bytes rather than bools, so they can hold more than two values.
        /// </summary>
        public byte? MandatoryComeLateOrOutEarly { get; set; }

        public int? MaximumCountPerMonth { get; set; }

        public bool? DepartmentInterfaceAvailable { get; set; }

        public bool? RequiredRelatedDate { get; set; }

        public int? MaximumCountPerDay { get; set; }

        public int? VacationAffectionCode { get; set; }

        public byte? RequiredHRApproval { get; set; }

        public int? PrintStatus { get; set; }

        /// <summary>
        /// A double, so fractional days such as 0.5 can be stored.
        /// </summary>
        public double? SalariesAffectionDays { get; set; }

        public int? SalaryPayCode { get; set; }

        public double? YealyEvaluationPoint { get; set; }

        public int? TimePermissionsSystemTypeCode { get; set; }

        public int? MaximumCountPerMonthActionCode { get; set; }

        /// <summary>
        /// The non-nullable bools default to false when not set.
        /// </summary>
        public bool ReasonRequired { get; set; }

        public string PermissionTypeName { get; set; }

        public bool EffectInAppraisal { get; set; }

        public bool HaveOverTime { get; set; }

        public bool ShowInVacationsRequest { get; set; }

        public bool IncludeWorkingHour { get; set; }

        /// <summary>
        /// Unlike MaximumMinutes, this limit is per month.
        /// </summary>
        public int? MaximumMinutesPerMonth { get; set; }

        public bool? BonusEffect { get; set; }

        public int? HiringFromMonths { get; set; }

        public bool HaveDifferentTrack { get; set; }

        public bool IsAttachmentRequired { get; set; }

        public bool CantAddRequestForEmpNotHaveFingerPrint { get; set; }

        public bool CanNotBreakClock { get; set; }

        public bool MustHaveVacationBefor { get; set; }

        public bool MustHaveVacationAfter { get; set; }

        public bool IsBlockedOnHolidays { get; set; }

        public bool IsAutomaticPermissionFromTimeAttendance { get; set; }
    }
}
