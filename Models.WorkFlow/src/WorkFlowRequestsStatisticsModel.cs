/*
 * Holds one integer count for each kind of workflow request, from permissions, overtime and loans
 * to penalties, medical insurance and time sheets. Every member is a plain settable int with no
 * validation, computed total or constructor, so each count starts at 0 and stays 0 until something
 * assigns it.
 */
namespace Models.WorkFlow
{
    /// <summary>
    /// A 0 here can mean either no requests or a count never filled in; the class itself gives no
    /// way to tell them apart.
    /// </summary>
    public class WorkFlowRequestsStatisticsModel
    {
        public int PermissionRequestsCount { get; set; }
        public int OvertimeRequestsCount { get; set; }
        /// <summary>
        /// A separate property from OvertimeRequestsCount; nothing here adds the two together.
        /// </summary>
        public int OvertimeSymphonyRequestsCount { get; set; }
        public int AirTicketRequestsCount { get; set; }
        public int NewHireRequestsCount { get; set; }
        public int FingerPrintRequestsCount { get; set; }
        public int ResignationRequestsCount { get; set; }
        public int CasualRequestsCount { get; set; }
        public int LoanRequestsCount { get; set; }
        public int PromotionRequestsCount { get; set; }
        public int CombinedVacationsRequestsCount { get; set; }
        public int MaintenanceRequestsCount { get; set; }
        public int PenaltyRequestsCount { get; set; }
        public int NewEmployeesRequestsCount { get; set; }
        public int BonusRequestsCount { get; set; }
        public int VehicleRequestsCount { get; set; }
        public int DisclaimerRequestsCount { get; set; }
        public int CompensationDayOfRestRequestCount { get; set; }
        /// <summary>
        /// CompensationRequestFinalCount and OverTimeRequestFinalCount sit beside
        /// CompensationDayOfRestRequestCount and OvertimeRequestsCount as independent counters,
        /// with no link between them.
        /// </summary>
        public int CompensationRequestFinalCount { get; set; }
        public int OverTimeRequestFinalCount { get; set; }
        public int PurchasesRequestsCount { get; set; }
        public int RequisitionFormRequestsCount { get; set; }
        public int TransferRequestsCount { get; set; }
        public int GeneralRequestsCount { get; set; }
        public int ChangeDayoffRequestsCount { get; set; }
        public int NewJobRequestsCount { get; set; }
        public int MonthlyEffectsRequestsCount { get; set; }
        public int ResidenceRequestsCount { get; set; }
        public int FinancialPaymentRequestCount { get; set; }
        public int FinancialPaymentHrRequestCount { get; set; }
        public int ResearchProfileRequestCount { get; set; }
        public int PublicationRequestCount { get; set; }
        public int ScientificActivityRequestCount { get; set; }
        public int CommitteeRequestCount { get; set; }
        public int ProfDevCommunityServiceRequestCount { get; set; }
        public int AwardRequestCount { get; set; }
        public int SponserRequestCount { get; set; }
        public int PGSupervisionRequestCount { get; set; }
        public int CoExtraCurricularActivityRequestCount { get; set; }
        public int NewSectionDepartRequestCount { get; set; }
        public int ScholarshipRequestCount { get; set; }
        public int PrintBusinessCardRequestCount { get; set; }
        public int TaskForceRequestCount { get; set; }
        public int BackToWorkRequestCount { get; set; }
        public int MedicalInquiryRequestCount { get; set; }
        public int IntroductionLetterRequestCount { get; set; }
        public int MedicalInsuranceRegisterRequestCount { get; set; }
        public int MedicalInsuranceCancelRequestCount { get; set; }
        /// <summary>
        /// Unlike WorkFlowNotificationModel.TotalCount, no property here sums the counters, so a
        /// total must name each one and a new counter has to be added to it by hand.
        /// </summary>
        public int TimeSheetRequestCount { get; set; }
    }
}
