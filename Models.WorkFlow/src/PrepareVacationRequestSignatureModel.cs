/*
 * Data for signing a vacation request. It holds balances in pairs, each with an After counterpart,
 * and flags for replacement, disclaimer and the salary advance, air ticket and visa items. It also
 * holds the comment rules, the step number, the employee, the request with its type and place
 * lookups, and a consumption breakdown.
 */
using Models.Base;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class PrepareVacationRequestSignatureModel
    {
        /// <summary>
        /// Each balance here has an After counterpart below. All are plain doubles, so 0 and an
        /// unset value look the same.
        /// </summary>
        public double Annual { get; set; }
        public double DayOff { get; set; }
        public double Holiday { get; set; }
        public double OtherBalance { get; set; }
        public double DayOffAfter { get; set; }
        public double HolidayAfter { get; set; }
        public double AnnualAfter { get; set; }
        public double OtherBalanceAfter { get; set; }
        public bool IsVacCollectCodeValid { get; set; }
        public bool IsReplacementEmployee { get; set; }
        /// <summary>
        /// These Required flags match those on FollowRequestModel; the VacationShow flags below are
        /// separate values.
        /// </summary>
        public bool SalaryAdvanceRequired { get; set; }
        public bool AirTicketRequired { get; set; }
        public bool VisaRequired { get; set; }
        public bool IsHaveDisclaimer { get; set; }
        public bool VacationShowAirTicketRequired { get; set; }
        public bool VacationShowSalaryAdvanceRequired { get; set; }
        public bool VacationShowVisaRequired { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public bool AddTrackDisclaimer { get; set; }
        public string ReplacementEmployeeName { get; set; }
        public int StepNumber { get; set; }
        public EmployeeModel EmployeeInfo { get; set; }
        public ApiCombinedVacationsRequestModel CombinedVacationRequest { get; set; }
        public List<VacationTypeModel> VacationTypes { get; set; }
        public List<MissionPlaceModel> MissionPlaces { get; set; }
        public VacationConsumptionDto VacationConsumption { get; set; }
    }

    /// <summary>
    /// Seven consumption totals, one per vacation kind, each a non-nullable double defaulting to 0.
    /// </summary>
    public class VacationConsumptionDto
    {
        public double Annual { get; set; }
        public double Dayoff { get; set; }
        public double Holiday { get; set; }
        public double Fourth { get; set; }
        public double Sick { get; set; }
        public double Unpaid { get; set; }
        public double Absent { get; set; }
    }
}
