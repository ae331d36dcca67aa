/*
 * Carries one employee's approval-track data across many request kinds. Each list holds the track
 * entries for one kind: general, residence, financial payment, permission, time sheet, monthly
 * effect, finger print and introduction letter. A single entry, the employee name and string
 * settings for section, overload and overtime tracks sit beside them.
 */
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class CustomOtherEmpTrackGetSaveModel
    {
        public virtual List<ApiOtherEmployeeTrackModel> EmployeeTrackDetails { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> GeneralRequestTrackList { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> ResidenceTrackList { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> FinancialPaymentTrackList { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> PermissionEmployeeTrackDetails { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> TimeSheetTrackDetails { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> MonthlyEffectTrackDetails { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> FingerPrintTrackList { get; set; }
        public virtual List<ApiOtherEmployeeTrackModel> IntroductionLetterDetails { get; set; }
        /// <summary>
        /// One entry, unlike the lists above, each of which holds all entries for a single request
        /// kind.
        /// </summary>
        public virtual ApiOtherEmployeeTrackModel EmpTrack { get; set; }
        public string EmployeeName { get; set; }
        public virtual string SectionCode { get; set; }
        public virtual string OverloadNewHire { get; set; }
        public virtual string OverloadPromotion { get; set; }
        public virtual string OverTimeHoursTrack { get; set; }
        public virtual string FinalOverTimeHoursTrack { get; set; }
    }
}
