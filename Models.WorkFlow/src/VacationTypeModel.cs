/*
 * Describes one vacation type: its code, its names and a long list of flags and limits on how days
 * of this type affect balances, attendance and payroll. A region of request rules follows that
 * reuses the property names found in VacationTypeSettingModel. The only behaviour is
 * ConvertColorToHex, which unpacks the numeric MYColor into a CSS-style hex string and gives code
 * 0 a fixed colour instead.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;

namespace Models.WorkFlow
{
    public class VacationTypeModel
    {
        public byte VacationCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string Abbreviation { get; set; }

        /// <summary>
        /// discount and the Discount property further down are two separate properties whose names
        /// differ only in case, so each must be set and read on its own.
        /// </summary>
        public byte? discount { get; set; }

        public int? BandCode { get; set; }

        /// <summary>
        /// These nullable bools can tell unset (null) apart from an explicit false, which the
        /// non-nullable flags in the region below cannot.
        /// </summary>
        public bool? AnnalLessenDue { get; set; }

        public bool? DayoffLessenDue { get; set; }

        public bool? HolidayLessenDue { get; set; }

        public byte? ByRequest { get; set; }

        /// <summary>
        /// ConvertColorToHex reads this as red plus green times 256 plus blue times 65536, so it
        /// should lie between 0 and 16777215 for the colour to decode.
        /// </summary>
        public double? MYColor { get; set; }

        public bool? Closed { get; set; }

        public bool? FinanceEffect { get; set; }

        public bool? ConnectWithBus { get; set; }

        public bool? DeductH { get; set; }

        public bool? TransportationAllowance { get; set; }

        public byte? VacationCollectCode { get; set; }

        public bool? HidInDiscrepancy { get; set; }

        public bool? Present { get; set; }

        public bool? RequestSystem { get; set; }

        public bool? HidinAttendanceSystem { get; set; }

        public bool? OutofHolidayPayment { get; set; }

        public double? AutomaticPenalty { get; set; }

        public int? ExceptionDaysPerYear { get; set; }

        public bool? HidingInLeavesView { get; set; }

        public bool? FlexibleTimeTaken { get; set; }

        public double? AnnalLessenInCaseMoreDays { get; set; }

        public double? DayoffLessenInCaseMoreDays { get; set; }

        public double? HolidayLessenInCaseMoreDays { get; set; }

        public bool? DeductThisDaysInEndOfServiceReward { get; set; }

        public bool? DeductThisDaysInEndOfVacationBalance { get; set; }

        public bool? VirtualWorkingHours { get; set; }

        public bool? OutOfTotalAvailableHours { get; set; }

        public bool? ForShowOnlyInAttendanceSystem { get; set; }

        public bool? DropHolidayBalance { get; set; }

        public double? MaximumDaysConsumedPerYear { get; set; }

        public double? DeductionDays { get; set; }

        public bool? HidInAttendanceSystemTemporary { get; set; }

        public string WDName { get; set; }

        public bool? OutOfImportAttendanceSheet { get; set; }

        public string AccountHours { get; set; }

        public bool? ConvertToPresentLetterInAttendanceSystem { get; set; }

        public double? YealyEvaluationPoint { get; set; }

        public int? YealyEvaluationExemption { get; set; }

        public bool? DeductThisDaysWithPayWayByDays { get; set; }

        /// <summary>
        /// VacationID is a separate int alongside the byte VacationCode, and ConvertColorToHex
        /// looks only at VacationCode.
        /// </summary>
        public int VacationID { get; set; }
        #region apply to v_vacationtype_setting

        /// <summary>
        /// The non-nullable bools in this region default to false and the nullable ints and doubles
        /// to null, so an unset limit reads as null rather than 0.
        /// </summary>
        public bool WF_IsMultiSelect { get; set; }
        public bool InsideVacationPlan { get; set; }

        public bool HaveDifferentTrack { get; set; }

        public bool EffectInAppraisal { get; set; }

        public bool ShowVacationTime { get; set; }

        public bool ShowSalaryAdvanceRequired { get; set; }

        public bool ShowAirTicketRequired { get; set; }

        public bool ShowVisaRequired { get; set; }

        public int? SubmitBeforRequestDate { get; set; }

        public int? SubmitAfterRequestDate { get; set; }

        public int? MustRequestBeforeDays { get; set; }

        public double? HiringFromMonths { get; set; }

        public int? GenderTypeCode { get; set; }

        public int? RepeatVacationTypeCode { get; set; }

        public double? TheMinimumNumberOfDaysAtATime { get; set; }

        public double? TheMaximumNumberOfDaysAtATime { get; set; }

        public bool? BonusEffect { get; set; }

        public bool? MandatoryComment { get; set; }

        public bool? AttachedFileMandatory { get; set; }

        public int? RepeatVacationYearlyCount { get; set; }

        public int? CalcVacationYearlyFromTypeCode { get; set; }

        public bool IncludeWorkingHour { get; set; }

        public int? MaxDaysPerMonth { get; set; }

        public int? MaxDaysPerWeek { get; set; }

        public int? DayStartOfWeekCode { get; set; }

        public bool CanSplitVacation { get; set; }

        public bool CheckResidenceExpireDate { get; set; }

        public double? FixedNumberOfDays { get; set; }

        public bool ReplacementEmployeeRequired { get; set; }

        public byte? Discount { get; set; }

        public string Serial { get; set; }

        public bool? DiffrentEffectAccrodingToPayCode { get; set; }

        public float? AnnualLessenInDaysYearFree { get; set; }

        public float? DayoffLessenInDaysYearFree { get; set; }

        public float? HolidayLessenInDaysYearFree { get; set; }

        public bool? ReferenceToCalculateForTerminatedUntilEndOfMonth { get; set; }

        public bool? DropDayoffBalance { get; set; }

        public bool? ForReadOnlyInAttendanceSystem { get; set; }

        public int? CentralCode { get; set; }

        public bool VacationsPlan { get; set; }

        public bool DeductThisDaysInAirTicket { get; set; }

        public bool AbsentPenalty { get; set; }

        public bool AffectSCBonus { get; set; } //خصم في مكافأة الاداء

        public bool UseProfileSpecialRate { get; set; }

        public bool UseTimePenaltiesActions { get; set; }

        public bool DuplicateCalculate { get; set; }
        public int? DuplicateCalculateBandCode { get; set; }
        public bool IgnoreVacationStatusCode { get; set; }

        public DateTime? MDT { get; set; }
        public bool OutOfFTE { get; set; }

        public bool ConvertCountOfDaysTo30 { get; set; }


        public bool UseAWarningForTheMaximumNumberDaysOfSection { get; set; }
        public bool HideInLeavesAndVacationsScreen { get; set; }

        public bool KPIEffect { get; set; }

        public byte? DayRateNumber { get; set; }
        public bool LinkLeaveSalarySettlementDaysDetails { get; set; }

        public float? DeductThisDaysInEndOfServiceRewardExceptionDays { get; set; }

        public bool DeductThisDaysInIncentive { get; set; }

        public bool HidTotalColumnInAttendanceSystem { get; set; }

        public bool DropDayoff2Only { get; set; }

        public bool TargetSheetNoneDay { get; set; }

        public bool ZeroTarget { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public bool CantAddRequestForEmpHaveFingerPrint { get; set; }
        public bool DisplayInMovementVacations { get; set; }
        public bool IsMissionPlace { get; set; }
        public int Sequence { get; set; }
        public DateTime? VacationTillHolidayDate { get; set; }

        #endregion
        /// <summary>
        /// Splits MYColor into three byte values by integer division by 65536 and by 256, and
        /// returns them as #RRGGBB. The low byte becomes red yet is written first, so 66051 (1 x
        /// 65536 + 2 x 256 + 3) gives blue 1, green 2 and red 3, and returns #030201.
        /// </summary>
        public string ConvertColorToHex()
        {
            // A null MYColor becomes 0, which decodes to #000000 unless VacationCode is 0.
            double myColor = MYColor.GetValueOrDefault();

            // Each cast truncates toward zero, so any fractional part in MYColor is dropped when
            // red is taken.
            int blueValue = (int)(myColor / (256 * 256));
            int greenValue = (int)((myColor - blueValue * 256 * 256) / 256);
            int redValue = (int)(myColor - blueValue * 256 * 256 - greenValue * 256);

            // Color.FromArgb throws ArgumentException when any component falls outside 0..255,
            // which happens for negative values or values above 16777215. The alpha of 0 never
            // reaches the result, because only R, G and B are formatted.
            Color temp = Color.FromArgb(0, redValue, greenValue, blueValue);

            // X2 gives two uppercase hex digits per channel and pads with a leading zero, so 3
            // becomes 03.
            var hex = temp.R.ToString("X2") + temp.G.ToString("X2") + temp.B.ToString("X2");

            // Code 0 gets the fixed string whatever MYColor holds, and every other code returns
            // the decoded colour. Because decoding runs first, an out-of-range MYColor still
            // throws even when the code is 0.
            if (VacationCode != 0)
                return "#" + hex;
            else return "#348dc9";
        }

        public string Description { get; set; }

    }
}
