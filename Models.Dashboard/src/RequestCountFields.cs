/*
 * Collects one integer count per request type and derives totalCount from them. Every count starts
 * at 0 and is set from outside. totalCount stores nothing and adds up all forty properties again
 * each time it is read, so it always reflects the current values.
 */
namespace Models.Dashboard
{
    /// <summary>
    /// Each property is independent, and nothing here validates them, so a negative count is kept
    /// as given and lowers totalCount.
    /// </summary>
    public class RequestCountFields
    {
        /// <summary>
        /// Adding a request type takes two steps: declare its count property and add it to the sum
        /// in totalCount. If the second step is skipped, the new count is stored but left out of
        /// the total.
        /// </summary>
        public int vacationRequestCount  { get; set; }
        public int promotionRequestCount  { get; set; }
        public int loanRequestCount  { get; set; }
        public int casualRequestCount  { get; set; }
        public int resignationRequestCount { get; set; }
        public int fingerPrintRequestCount  { get; set; }
        public int newHireRequestCount  { get; set; }
        public int airTicketRequestCount  { get; set; }
        public int overTimeRequestCount  { get; set; }
        public int permissionRequestCount  { get; set; }
        public int maintenanceRequestCount  { get; set; }
        public int penaltyRequestCount  { get; set; }
        public int newEmployeesRequestCount  { get; set; }
        public int bonusRequestCount  { get; set; }
        public int vehicleRequestCount  { get; set; }
        public int changeDayoffRequestCount  { get; set; }
        public int compensationRequestForADayOfRestCount  { get; set; }
        public int generalRequestCount  { get; set; }
        public int transferEmployeeRequestCount { get; set; }
        public int requisitionFormRequestCount { get; set; }
        public int monthlyEffectsRequestCount { get; set; }
        public int newJobRequestCount { get; set; }
        public int residenceRequestCount { get; set; }
        public int financialPaymentRequestCount { get; set; }
        public int financialPaymentHrRequestCount { get; set; }
        public int changeEmployeeDataRequestCount { get; set; }
        public int newSectionDepartmentRequestCount { get; set; }
        public int editAffiliationDepartmentOrSectionRequestCount { get; set; }
        public int medicalInsuranceRegisterRequestCount { get; set; }
        public int scholarshipRequestCount { get; set; }
        public int medicalInsuranceCancelRequestCount { get; set; }
        public int printBusinessCardRequestCount { get; set; }
        public int introductionLetterRequestCount { get; set; }
        public int backToWorkRequestCount { get; set; }
        public int medicalInquiryRequestCount { get; set; }
        public int reimbursementRequestCount { get; set; }
        public int hireCandidateRequestCount { get; set; }
        public int taskForceRequestCount { get; set; }
        public int timeSheetRequestCount { get; set; }
        /// <summary>
        /// Last declared count; it is also the last term of the sum.
        /// </summary>
        public int conslidatedPurchasesRequestCount { get; set; }
        /// <summary>
        /// Example: vacationRequestCount 3, loanRequestCount 2 and every other count 0 give a
        /// totalCount of 5.
        /// </summary>
        public int totalCount {
            get
            {
                // The terms are listed in a different order from the declarations (requisition
                // before transfer, newJob before monthlyEffects, backToWork before
                // introductionLetter). This does not change the sum, but when checking that a
                // property is included, search by name rather than by position. The addition is
                // plain int arithmetic, so in an unchecked context a total above int.MaxValue
                // wraps to a negative number instead of throwing.
                return this.vacationRequestCount +
                    this.promotionRequestCount +
                    this.loanRequestCount +
                    this.casualRequestCount +
                    this.resignationRequestCount +
                    this.fingerPrintRequestCount +
                    this.newHireRequestCount +
                    this.airTicketRequestCount +
                    this.overTimeRequestCount +
                    this.permissionRequestCount +
                    this.maintenanceRequestCount +
                    this.penaltyRequestCount +
                    this.newEmployeesRequestCount +
                    this.bonusRequestCount +
                    this.vehicleRequestCount +
                    this.changeDayoffRequestCount +
                    this.compensationRequestForADayOfRestCount +
                    this.generalRequestCount +
                    this.requisitionFormRequestCount +
                    this.transferEmployeeRequestCount +
                    this.newJobRequestCount +
                    this.monthlyEffectsRequestCount +
                    this.residenceRequestCount +
                    this.financialPaymentRequestCount +
                    this.financialPaymentHrRequestCount +
                    this.changeEmployeeDataRequestCount+
                    this.newSectionDepartmentRequestCount+
                    this.editAffiliationDepartmentOrSectionRequestCount+
                    this.medicalInsuranceRegisterRequestCount+
                    this.scholarshipRequestCount + 
                    this.medicalInsuranceCancelRequestCount + 
                    this.printBusinessCardRequestCount + 
                    this.backToWorkRequestCount +
                    this.introductionLetterRequestCount +
                    this.medicalInquiryRequestCount +
                    this.reimbursementRequestCount+
                    this.hireCandidateRequestCount+
                    this.taskForceRequestCount+
                    this.timeSheetRequestCount + 
                    this.conslidatedPurchasesRequestCount;
            }
        }
    }
}
