/*
 * Carries a vacation type's code, its names and the request rules applied to it, with no behaviour
 * of its own. These are a narrower set of the same-named settings properties that
 * VacationTypeModel also declares.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class VacationTypeSettingModel
    {
        public byte VacationCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string Abbreviation { get; set; }

        #region apply to v_vacationtype_setting

        /// <summary>
        /// The non-nullable flags default to false, so an instance built without them turns every
        /// option off.
        /// </summary>
        public bool WF_IsMultiSelect { get; set; }

        public bool HaveDifferentTrack { get; set; }

        public bool EffectInAppraisal { get; set; }

        public bool ShowVacationTime { get; set; }

        public bool ShowSalaryAdvanceRequired { get; set; }

        public bool ShowAirTicketRequired { get; set; }

        public bool ShowVisaRequired { get; set; }

        public bool CanSplitVacation { get; set; }

        public bool CheckResidenceExpireDate { get; set; }

        /// <summary>
        /// These limits are nullable, so null marks a rule with no value set, which differs from an
        /// explicit 0.
        /// </summary>
        public int? SubmitBeforRequestDate { get; set; }

        public int? SubmitAfterRequestDate { get; set; }

        public int? MustRequestBeforeDays { get; set; }

        public double? HiringFromMonths { get; set; }

        public int? GenderTypeCode { get; set; }

        public int? RepeatVacationTypeCode { get; set; }

        public int? RepeatVacationYearlyCount { get; set; }

        public int? CalcVacationYearlyFromTypeCode { get; set; }

        public bool IncludeWorkingHour { get; set; }

        public int? MaxDaysPerMonth { get; set; }

        public int? MaxDaysPerWeek { get; set; }

        public int? DayStartOfWeekCode { get; set; }

        public bool ReplacementEmployeeRequired { get; set; }

        public bool InsideVacationPlan { get; set; }
        public bool CantAddRequestForEmpHaveFingerPrint { get; set; }
        public bool DisplayInMovementVacations { get; set; }
        public bool IsMissionPlace { get; set; }
        /// <summary>
        /// Sequence is a plain int and reads 0 when not assigned.
        /// </summary>
        public int Sequence { get; set; }
        public DateTime? VacationTillHolidayDate { get; set; }
        #endregion

        /// <summary>
        /// Description lies outside the settings region and is plain text.
        /// </summary>
        public string Description { get; set; }

    }
}
