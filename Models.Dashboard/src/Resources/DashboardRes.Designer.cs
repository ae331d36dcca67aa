namespace Models.Dashboard.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DashboardRes {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DashboardRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Dashboard.Resources.DashboardRes", typeof(DashboardRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AcademicRequestsMsg {
            get {
                return ResourceManager.GetString("AcademicRequestsMsg", resourceCulture);
            }
        }
        
        public static string AcTimeInLabel {
            get {
                return ResourceManager.GetString("AcTimeInLabel", resourceCulture);
            }
        }
        
        public static string AcTimeOutLabel {
            get {
                return ResourceManager.GetString("AcTimeOutLabel", resourceCulture);
            }
        }
        
        public static string Amount {
            get {
                return ResourceManager.GetString("Amount", resourceCulture);
            }
        }
        
        public static string AmountLabel {
            get {
                return ResourceManager.GetString("AmountLabel", resourceCulture);
            }
        }
        
        public static string Arabic_NameLabel {
            get {
                return ResourceManager.GetString("Arabic_NameLabel", resourceCulture);
            }
        }
        
        public static string AttandanceDateLabel {
            get {
                return ResourceManager.GetString("AttandanceDateLabel", resourceCulture);
            }
        }
        
        public static string AttandanceDateRequired {
            get {
                return ResourceManager.GetString("AttandanceDateRequired", resourceCulture);
            }
        }
        
        public static string AttendanceApprovalLabel {
            get {
                return ResourceManager.GetString("AttendanceApprovalLabel", resourceCulture);
            }
        }
        
        public static string awardRequestMsg {
            get {
                return ResourceManager.GetString("awardRequestMsg", resourceCulture);
            }
        }
        
        public static string BacktoworkrequestMsg {
            get {
                return ResourceManager.GetString("BacktoworkrequestMsg", resourceCulture);
            }
        }
        
        public static string BirthDateLabel {
            get {
                return ResourceManager.GetString("BirthDateLabel", resourceCulture);
            }
        }
        
        public static string CareerLevelLabel {
            get {
                return ResourceManager.GetString("CareerLevelLabel", resourceCulture);
            }
        }
        
        public static string CasualApprovalLabel {
            get {
                return ResourceManager.GetString("CasualApprovalLabel", resourceCulture);
            }
        }
        
        public static string ChangeDayoffRequestMsg {
            get {
                return ResourceManager.GetString("ChangeDayoffRequestMsg", resourceCulture);
            }
        }
        
        public static string ChangeEmployeeDataRequestMsg {
            get {
                return ResourceManager.GetString("ChangeEmployeeDataRequestMsg", resourceCulture);
            }
        }
        
        public static string CityLabel {
            get {
                return ResourceManager.GetString("CityLabel", resourceCulture);
            }
        }
        
        public static string coExtraCurricularActivityRequestMsg {
            get {
                return ResourceManager.GetString("coExtraCurricularActivityRequestMsg", resourceCulture);
            }
        }
        
        public static string committeeRequestMsg {
            get {
                return ResourceManager.GetString("committeeRequestMsg", resourceCulture);
            }
        }
        
        public static string CompensationRequestForDayOfRestMsg {
            get {
                return ResourceManager.GetString("CompensationRequestForDayOfRestMsg", resourceCulture);
            }
        }
        
        public static string ConslidatedPurchasesRequestCountMsg {
            get {
                return ResourceManager.GetString("ConslidatedPurchasesRequestCountMsg", resourceCulture);
            }
        }
        
        public static string CourseNameLabel {
            get {
                return ResourceManager.GetString("CourseNameLabel", resourceCulture);
            }
        }
        
        public static string CreatedByNameLabel {
            get {
                return ResourceManager.GetString("CreatedByNameLabel", resourceCulture);
            }
        }
        
        public static string DatafromLabel {
            get {
                return ResourceManager.GetString("DatafromLabel", resourceCulture);
            }
        }
        
        public static string DataToLabel {
            get {
                return ResourceManager.GetString("DataToLabel", resourceCulture);
            }
        }
        
        public static string DateLabel {
            get {
                return ResourceManager.GetString("DateLabel", resourceCulture);
            }
        }
        
        public static string DaysCountLabel {
            get {
                return ResourceManager.GetString("DaysCountLabel", resourceCulture);
            }
        }
        
        public static string DepartmentNameArLabel {
            get {
                return ResourceManager.GetString("DepartmentNameArLabel", resourceCulture);
            }
        }
        
        public static string DepartmentNameLabel {
            get {
                return ResourceManager.GetString("DepartmentNameLabel", resourceCulture);
            }
        }
        
        public static string DirectionNameLabel {
            get {
                return ResourceManager.GetString("DirectionNameLabel", resourceCulture);
            }
        }
        
        public static string DirectManagerNameArLabel {
            get {
                return ResourceManager.GetString("DirectManagerNameArLabel", resourceCulture);
            }
        }
        
        public static string DirectManagerNameLabel {
            get {
                return ResourceManager.GetString("DirectManagerNameLabel", resourceCulture);
            }
        }
        
        public static string EditAffiliatioDepartmenOrSectionRequestMsg {
            get {
                return ResourceManager.GetString("EditAffiliatioDepartmenOrSectionRequestMsg", resourceCulture);
            }
        }
        
        public static string EmployeeCodeLabel {
            get {
                return ResourceManager.GetString("EmployeeCodeLabel", resourceCulture);
            }
        }
        
        public static string EmployeeLabel {
            get {
                return ResourceManager.GetString("EmployeeLabel", resourceCulture);
            }
        }
        
        public static string EmployeeNameArLabel {
            get {
                return ResourceManager.GetString("EmployeeNameArLabel", resourceCulture);
            }
        }
        
        public static string EmployeeNameLabel {
            get {
                return ResourceManager.GetString("EmployeeNameLabel", resourceCulture);
            }
        }
        
        public static string EmployeesCitieslabel {
            get {
                return ResourceManager.GetString("EmployeesCitieslabel", resourceCulture);
            }
        }
        
        public static string EmployeesCountLabel {
            get {
                return ResourceManager.GetString("EmployeesCountLabel", resourceCulture);
            }
        }
        
        public static string ExpireDateLabel {
            get {
                return ResourceManager.GetString("ExpireDateLabel", resourceCulture);
            }
        }
        
        public static string FieldLabel {
            get {
                return ResourceManager.GetString("FieldLabel", resourceCulture);
            }
        }
        
        public static string FinancialPaymentHrRequest {
            get {
                return ResourceManager.GetString("FinancialPaymentHrRequest", resourceCulture);
            }
        }
        
        public static string FinancialPaymentRequestMsg {
            get {
                return ResourceManager.GetString("FinancialPaymentRequestMsg", resourceCulture);
            }
        }
        
        public static string FromDateLabel {
            get {
                return ResourceManager.GetString("FromDateLabel", resourceCulture);
            }
        }
        
        public static string FromDateRequired {
            get {
                return ResourceManager.GetString("FromDateRequired", resourceCulture);
            }
        }
        
        public static string FromDayLabel {
            get {
                return ResourceManager.GetString("FromDayLabel", resourceCulture);
            }
        }
        
        public static string FromMonthLabel {
            get {
                return ResourceManager.GetString("FromMonthLabel", resourceCulture);
            }
        }
        
        public static string GeneralRequestMsg {
            get {
                return ResourceManager.GetString("GeneralRequestMsg", resourceCulture);
            }
        }
        
        public static string HireCandidateRequestMsg {
            get {
                return ResourceManager.GetString("HireCandidateRequestMsg", resourceCulture);
            }
        }
        
        public static string HiringDateLabel {
            get {
                return ResourceManager.GetString("HiringDateLabel", resourceCulture);
            }
        }
        
        public static string IncreasesAmountLabel {
            get {
                return ResourceManager.GetString("IncreasesAmountLabel", resourceCulture);
            }
        }
        
        public static string IncreasesPercentageLabel {
            get {
                return ResourceManager.GetString("IncreasesPercentageLabel", resourceCulture);
            }
        }
        
        public static string InstallmentClosedLabel {
            get {
                return ResourceManager.GetString("InstallmentClosedLabel", resourceCulture);
            }
        }
        
        public static string IntroductionLetterRequestMsg {
            get {
                return ResourceManager.GetString("IntroductionLetterRequestMsg", resourceCulture);
            }
        }
        
        public static string LabelFacultyName {
            get {
                return ResourceManager.GetString("LabelFacultyName", resourceCulture);
            }
        }
        
        public static string LabelGradeName {
            get {
                return ResourceManager.GetString("LabelGradeName", resourceCulture);
            }
        }
        
        public static string LabelGradeYear {
            get {
                return ResourceManager.GetString("LabelGradeYear", resourceCulture);
            }
        }
        
        public static string LabelQualificationName {
            get {
                return ResourceManager.GetString("LabelQualificationName", resourceCulture);
            }
        }
        
        public static string LabelSpecializationName {
            get {
                return ResourceManager.GetString("LabelSpecializationName", resourceCulture);
            }
        }
        
        public static string LabelUniversityName {
            get {
                return ResourceManager.GetString("LabelUniversityName", resourceCulture);
            }
        }
        
        public static string LabelViewQualifications {
            get {
                return ResourceManager.GetString("LabelViewQualifications", resourceCulture);
            }
        }
        
        public static string lblSalary {
            get {
                return ResourceManager.GetString("lblSalary", resourceCulture);
            }
        }
        
        public static string LocalNetLabel {
            get {
                return ResourceManager.GetString("LocalNetLabel", resourceCulture);
            }
        }
        
        public static string LocationsLabel {
            get {
                return ResourceManager.GetString("LocationsLabel", resourceCulture);
            }
        }
        
        public static string MaintenanceTypeNameLabel {
            get {
                return ResourceManager.GetString("MaintenanceTypeNameLabel", resourceCulture);
            }
        }
        
        public static string ManagerLabel {
            get {
                return ResourceManager.GetString("ManagerLabel", resourceCulture);
            }
        }
        
        public static string MedicalInquiryRequestMsg {
            get {
                return ResourceManager.GetString("MedicalInquiryRequestMsg", resourceCulture);
            }
        }
        
        public static string MedicalInsuranceCancelRequestMsg {
            get {
                return ResourceManager.GetString("MedicalInsuranceCancelRequestMsg", resourceCulture);
            }
        }
        
        public static string MedicalInsuranceRegisterRequestMsg {
            get {
                return ResourceManager.GetString("MedicalInsuranceRegisterRequestMsg", resourceCulture);
            }
        }
        
        public static string MonthLabel {
            get {
                return ResourceManager.GetString("MonthLabel", resourceCulture);
            }
        }
        
        public static string MonthlyEffectsRequestMsg {
            get {
                return ResourceManager.GetString("MonthlyEffectsRequestMsg", resourceCulture);
            }
        }
        
        public static string MonthRequired {
            get {
                return ResourceManager.GetString("MonthRequired", resourceCulture);
            }
        }
        
        public static string MsgAcceptedAndRejectedInJobs {
            get {
                return ResourceManager.GetString("MsgAcceptedAndRejectedInJobs", resourceCulture);
            }
        }
        
        public static string MsgAcceptedInJobs {
            get {
                return ResourceManager.GetString("MsgAcceptedInJobs", resourceCulture);
            }
        }
        
        public static string MsgActive {
            get {
                return ResourceManager.GetString("MsgActive", resourceCulture);
            }
        }
        
        public static string MsgActiveEmployeesForSalary {
            get {
                return ResourceManager.GetString("MsgActiveEmployeesForSalary", resourceCulture);
            }
        }
        
        public static string MsgActual {
            get {
                return ResourceManager.GetString("MsgActual", resourceCulture);
            }
        }
        
        public static string MsgAirTicketRequests {
            get {
                return ResourceManager.GetString("MsgAirTicketRequests", resourceCulture);
            }
        }
        
        public static string MsgAttandance {
            get {
                return ResourceManager.GetString("MsgAttandance", resourceCulture);
            }
        }
        
        public static string MsgBackToDepartments {
            get {
                return ResourceManager.GetString("MsgBackToDepartments", resourceCulture);
            }
        }
        
        public static string MsgBackToDivisions {
            get {
                return ResourceManager.GetString("MsgBackToDivisions", resourceCulture);
            }
        }
        
        public static string MsgBackToLocation {
            get {
                return ResourceManager.GetString("MsgBackToLocation", resourceCulture);
            }
        }
        
        public static string MsgBonusRequests {
            get {
                return ResourceManager.GetString("MsgBonusRequests", resourceCulture);
            }
        }
        
        public static string MsgBudget {
            get {
                return ResourceManager.GetString("MsgBudget", resourceCulture);
            }
        }
        
        public static string MsgBudgetCompareByItem {
            get {
                return ResourceManager.GetString("MsgBudgetCompareByItem", resourceCulture);
            }
        }
        
        public static string MsgBudgetCompareByMonth {
            get {
                return ResourceManager.GetString("MsgBudgetCompareByMonth", resourceCulture);
            }
        }
        
        public static string MsgBudgetCompareDetails {
            get {
                return ResourceManager.GetString("MsgBudgetCompareDetails", resourceCulture);
            }
        }
        
        public static string MsgCandidatesHaveOffer {
            get {
                return ResourceManager.GetString("MsgCandidatesHaveOffer", resourceCulture);
            }
        }
        
        public static string MsgCandidatesHired {
            get {
                return ResourceManager.GetString("MsgCandidatesHired", resourceCulture);
            }
        }
        
        public static string MsgCasualRequests {
            get {
                return ResourceManager.GetString("MsgCasualRequests", resourceCulture);
            }
        }
        
        public static string MsgContractExpiration {
            get {
                return ResourceManager.GetString("MsgContractExpiration", resourceCulture);
            }
        }
        
        public static string MsgCoursesPlanning {
            get {
                return ResourceManager.GetString("MsgCoursesPlanning", resourceCulture);
            }
        }
        
        public static string MsgCriminalInvestigation {
            get {
                return ResourceManager.GetString("MsgCriminalInvestigation", resourceCulture);
            }
        }
        
        public static string MsgDailyAttandance {
            get {
                return ResourceManager.GetString("MsgDailyAttandance", resourceCulture);
            }
        }
        
        public static string MsgDepartments {
            get {
                return ResourceManager.GetString("MsgDepartments", resourceCulture);
            }
        }
        
        public static string MsgDepartPromotionStatistics {
            get {
                return ResourceManager.GetString("MsgDepartPromotionStatistics", resourceCulture);
            }
        }
        
        public static string MsgDivisions {
            get {
                return ResourceManager.GetString("MsgDivisions", resourceCulture);
            }
        }
        
        public static string MsgDrivingLicense {
            get {
                return ResourceManager.GetString("MsgDrivingLicense", resourceCulture);
            }
        }
        
        public static string MsgEmployeeDistribution {
            get {
                return ResourceManager.GetString("MsgEmployeeDistribution", resourceCulture);
            }
        }
        
        public static string MsgEmployeeEndOfService {
            get {
                return ResourceManager.GetString("MsgEmployeeEndOfService", resourceCulture);
            }
        }
        
        public static string MsgEmployeeSalaryStatistics {
            get {
                return ResourceManager.GetString("MsgEmployeeSalaryStatistics", resourceCulture);
            }
        }
        
        public static string MsgEmployeesCostDistribution {
            get {
                return ResourceManager.GetString("MsgEmployeesCostDistribution", resourceCulture);
            }
        }
        
        public static string MsgEmployeesCostDistributionTotalSalary {
            get {
                return ResourceManager.GetString("MsgEmployeesCostDistributionTotalSalary", resourceCulture);
            }
        }
        
        public static string MsgEmployeesHiring {
            get {
                return ResourceManager.GetString("MsgEmployeesHiring", resourceCulture);
            }
        }
        
        public static string MsgEmployeesResignations {
            get {
                return ResourceManager.GetString("MsgEmployeesResignations", resourceCulture);
            }
        }
        
        public static string MsgEmployeeStatistics {
            get {
                return ResourceManager.GetString("MsgEmployeeStatistics", resourceCulture);
            }
        }
        
        public static string MsgEvaluationResultStage {
            get {
                return ResourceManager.GetString("MsgEvaluationResultStage", resourceCulture);
            }
        }
        
        public static string MsgExpired {
            get {
                return ResourceManager.GetString("MsgExpired", resourceCulture);
            }
        }
        
        public static string MsgExpiredProbationPeriod {
            get {
                return ResourceManager.GetString("MsgExpiredProbationPeriod", resourceCulture);
            }
        }
        
        public static string MsgExpiryNotifications {
            get {
                return ResourceManager.GetString("MsgExpiryNotifications", resourceCulture);
            }
        }
        
        public static string MsgFemale {
            get {
                return ResourceManager.GetString("MsgFemale", resourceCulture);
            }
        }
        
        public static string MsgFingerPrintRequests {
            get {
                return ResourceManager.GetString("MsgFingerPrintRequests", resourceCulture);
            }
        }
        
        public static string MsgHaveOffersInJobs {
            get {
                return ResourceManager.GetString("MsgHaveOffersInJobs", resourceCulture);
            }
        }
        
        public static string MsgHealthCard {
            get {
                return ResourceManager.GetString("MsgHealthCard", resourceCulture);
            }
        }
        
        public static string MsgHierarchyLevel {
            get {
                return ResourceManager.GetString("MsgHierarchyLevel", resourceCulture);
            }
        }
        
        public static string MsgHired {
            get {
                return ResourceManager.GetString("MsgHired", resourceCulture);
            }
        }
        
        public static string MsgHiredEmployeesForSalary {
            get {
                return ResourceManager.GetString("MsgHiredEmployeesForSalary", resourceCulture);
            }
        }
        
        public static string MsgHiredInJobs {
            get {
                return ResourceManager.GetString("MsgHiredInJobs", resourceCulture);
            }
        }
        
        public static string MsgIdPersonalExpiration {
            get {
                return ResourceManager.GetString("MsgIdPersonalExpiration", resourceCulture);
            }
        }
        
        public static string MsgkillerQuestionInJobs {
            get {
                return ResourceManager.GetString("MsgkillerQuestionInJobs", resourceCulture);
            }
        }
        
        public static string MsgLoanRequests {
            get {
                return ResourceManager.GetString("MsgLoanRequests", resourceCulture);
            }
        }
        
        public static string Msglocation {
            get {
                return ResourceManager.GetString("Msglocation", resourceCulture);
            }
        }
        
        public static string MsgMaintenanceRequests {
            get {
                return ResourceManager.GetString("MsgMaintenanceRequests", resourceCulture);
            }
        }
        
        public static string MsgMale {
            get {
                return ResourceManager.GetString("MsgMale", resourceCulture);
            }
        }
        
        public static string MsgMarineCertificate {
            get {
                return ResourceManager.GetString("MsgMarineCertificate", resourceCulture);
            }
        }
        
        public static string MsgMedicalInsurance {
            get {
                return ResourceManager.GetString("MsgMedicalInsurance", resourceCulture);
            }
        }
        
        public static string MsgMilitaryCertificate {
            get {
                return ResourceManager.GetString("MsgMilitaryCertificate", resourceCulture);
            }
        }
        
        public static string MsgMissed {
            get {
                return ResourceManager.GetString("MsgMissed", resourceCulture);
            }
        }
        
        public static string MsgMissedNotifications {
            get {
                return ResourceManager.GetString("MsgMissedNotifications", resourceCulture);
            }
        }
        
        public static string MsgMonthBrithDates {
            get {
                return ResourceManager.GetString("MsgMonthBrithDates", resourceCulture);
            }
        }
        
        public static string MsgMonthlyLoans {
            get {
                return ResourceManager.GetString("MsgMonthlyLoans", resourceCulture);
            }
        }
        
        public static string MsgNewEmployeesRequests {
            get {
                return ResourceManager.GetString("MsgNewEmployeesRequests", resourceCulture);
            }
        }
        
        public static string MsgNewHireRequests {
            get {
                return ResourceManager.GetString("MsgNewHireRequests", resourceCulture);
            }
        }
        
        public static string MsgNewHiringEmployee {
            get {
                return ResourceManager.GetString("MsgNewHiringEmployee", resourceCulture);
            }
        }
        
        public static string MsgNoActionYet {
            get {
                return ResourceManager.GetString("MsgNoActionYet", resourceCulture);
            }
        }
        
        public static string MsgNotHaveOffersInJobs {
            get {
                return ResourceManager.GetString("MsgNotHaveOffersInJobs", resourceCulture);
            }
        }
        
        public static string MsgNotHiredInJobs {
            get {
                return ResourceManager.GetString("MsgNotHiredInJobs", resourceCulture);
            }
        }
        
        public static string MsgNumberMalesAndFemales {
            get {
                return ResourceManager.GetString("MsgNumberMalesAndFemales", resourceCulture);
            }
        }
        
        public static string MsgOverTimeRequests {
            get {
                return ResourceManager.GetString("MsgOverTimeRequests", resourceCulture);
            }
        }
        
        public static string MsgPenaltyRequests {
            get {
                return ResourceManager.GetString("MsgPenaltyRequests", resourceCulture);
            }
        }
        
        public static string MsgPerForG {
            get {
                return ResourceManager.GetString("MsgPerForG", resourceCulture);
            }
        }
        
        public static string MsgPerForNG {
            get {
                return ResourceManager.GetString("MsgPerForNG", resourceCulture);
            }
        }
        
        public static string MsgPermissionRequests {
            get {
                return ResourceManager.GetString("MsgPermissionRequests", resourceCulture);
            }
        }
        
        public static string MsgPromotionRequest {
            get {
                return ResourceManager.GetString("MsgPromotionRequest", resourceCulture);
            }
        }
        
        public static string MsgRejectedInJobs {
            get {
                return ResourceManager.GetString("MsgRejectedInJobs", resourceCulture);
            }
        }
        
        public static string MsgRequiredDocument {
            get {
                return ResourceManager.GetString("MsgRequiredDocument", resourceCulture);
            }
        }
        
        public static string MsgRescueCertificate {
            get {
                return ResourceManager.GetString("MsgRescueCertificate", resourceCulture);
            }
        }
        
        public static string MsgResidenceExpiration {
            get {
                return ResourceManager.GetString("MsgResidenceExpiration", resourceCulture);
            }
        }
        
        public static string MsgResignation {
            get {
                return ResourceManager.GetString("MsgResignation", resourceCulture);
            }
        }
        
        public static string MsgResignationRequests {
            get {
                return ResourceManager.GetString("MsgResignationRequests", resourceCulture);
            }
        }
        
        public static string MsgResignationWithAdjustment {
            get {
                return ResourceManager.GetString("MsgResignationWithAdjustment", resourceCulture);
            }
        }
        
        public static string MsgResignationWithOutAdjustment {
            get {
                return ResourceManager.GetString("MsgResignationWithOutAdjustment", resourceCulture);
            }
        }
        
        public static string MsgRetirement {
            get {
                return ResourceManager.GetString("MsgRetirement", resourceCulture);
            }
        }
        
        public static string MsgRuningPlans {
            get {
                return ResourceManager.GetString("MsgRuningPlans", resourceCulture);
            }
        }
        
        public static string MsgSections {
            get {
                return ResourceManager.GetString("MsgSections", resourceCulture);
            }
        }
        
        public static string MsgSectionsApproval {
            get {
                return ResourceManager.GetString("MsgSectionsApproval", resourceCulture);
            }
        }
        
        public static string MsgSelfServiceRequests {
            get {
                return ResourceManager.GetString("MsgSelfServiceRequests", resourceCulture);
            }
        }
        
        public static string MsgSendEmail {
            get {
                return ResourceManager.GetString("MsgSendEmail", resourceCulture);
            }
        }
        
        public static string MsgSendEmailBirthDateConfirm {
            get {
                return ResourceManager.GetString("MsgSendEmailBirthDateConfirm", resourceCulture);
            }
        }
        
        public static string MsgSendEmailExpiryNotificationConfirm {
            get {
                return ResourceManager.GetString("MsgSendEmailExpiryNotificationConfirm", resourceCulture);
            }
        }
        
        public static string MsgServiceChargeRates {
            get {
                return ResourceManager.GetString("MsgServiceChargeRates", resourceCulture);
            }
        }
        
        public static string MsgSkillTestCertificate {
            get {
                return ResourceManager.GetString("MsgSkillTestCertificate", resourceCulture);
            }
        }
        
        public static string MsgStagesApplayResult {
            get {
                return ResourceManager.GetString("MsgStagesApplayResult", resourceCulture);
            }
        }
        
        public static string MsgStoreTransaction {
            get {
                return ResourceManager.GetString("MsgStoreTransaction", resourceCulture);
            }
        }
        
        public static string MsgTransactionsPendingStatisticsOnMe {
            get {
                return ResourceManager.GetString("MsgTransactionsPendingStatisticsOnMe", resourceCulture);
            }
        }
        
        public static string MsgTransactionsPendingStatisticsOnOthers {
            get {
                return ResourceManager.GetString("MsgTransactionsPendingStatisticsOnOthers", resourceCulture);
            }
        }
        
        public static string MsgVacationRequests {
            get {
                return ResourceManager.GetString("MsgVacationRequests", resourceCulture);
            }
        }
        
        public static string MsgVehicleRequests {
            get {
                return ResourceManager.GetString("MsgVehicleRequests", resourceCulture);
            }
        }
        
        public static string MsgWhichDepartmentsGetMostPenalties {
            get {
                return ResourceManager.GetString("MsgWhichDepartmentsGetMostPenalties", resourceCulture);
            }
        }
        
        public static string MsgWhichDepartmentsGetMostVacations {
            get {
                return ResourceManager.GetString("MsgWhichDepartmentsGetMostVacations", resourceCulture);
            }
        }
        
        public static string MsgWorkPermissions {
            get {
                return ResourceManager.GetString("MsgWorkPermissions", resourceCulture);
            }
        }
        
        public static string NameLabel {
            get {
                return ResourceManager.GetString("NameLabel", resourceCulture);
            }
        }
        
        public static string NewJobRequestMsg {
            get {
                return ResourceManager.GetString("NewJobRequestMsg", resourceCulture);
            }
        }
        
        public static string NewSectionDepartmentRequestMsg {
            get {
                return ResourceManager.GetString("NewSectionDepartmentRequestMsg", resourceCulture);
            }
        }
        
        public static string NotPaidLoanLabel {
            get {
                return ResourceManager.GetString("NotPaidLoanLabel", resourceCulture);
            }
        }
        
        public static string OvertimeApprovalLabel {
            get {
                return ResourceManager.GetString("OvertimeApprovalLabel", resourceCulture);
            }
        }
        
        public static string PenaltyTypelabel {
            get {
                return ResourceManager.GetString("PenaltyTypelabel", resourceCulture);
            }
        }
        
        public static string pGSupervisioRequestMsg {
            get {
                return ResourceManager.GetString("pGSupervisioRequestMsg", resourceCulture);
            }
        }
        
        public static string PrintBusinessCardRequestMsg {
            get {
                return ResourceManager.GetString("PrintBusinessCardRequestMsg", resourceCulture);
            }
        }
        
        public static string profDevCommunityServiceRequestMsg {
            get {
                return ResourceManager.GetString("profDevCommunityServiceRequestMsg", resourceCulture);
            }
        }
        
        public static string PromotionDateLabel {
            get {
                return ResourceManager.GetString("PromotionDateLabel", resourceCulture);
            }
        }
        
        public static string PromotionReasonLabel {
            get {
                return ResourceManager.GetString("PromotionReasonLabel", resourceCulture);
            }
        }
        
        public static string publicationRequestMsg {
            get {
                return ResourceManager.GetString("publicationRequestMsg", resourceCulture);
            }
        }
        
        public static string PurchasesRequestMsg {
            get {
                return ResourceManager.GetString("PurchasesRequestMsg", resourceCulture);
            }
        }
        
        public static string ReimbursementRequestMsg {
            get {
                return ResourceManager.GetString("ReimbursementRequestMsg", resourceCulture);
            }
        }
        
        public static string RequestDateLabel {
            get {
                return ResourceManager.GetString("RequestDateLabel", resourceCulture);
            }
        }
        
        public static string RequiredDocumentNameARLabel {
            get {
                return ResourceManager.GetString("RequiredDocumentNameARLabel", resourceCulture);
            }
        }
        
        public static string RequiredDocumentNameLabel {
            get {
                return ResourceManager.GetString("RequiredDocumentNameLabel", resourceCulture);
            }
        }
        
        public static string RequiredDocumentTypeLabel {
            get {
                return ResourceManager.GetString("RequiredDocumentTypeLabel", resourceCulture);
            }
        }
        
        public static string RequisitionFormRequestMsg {
            get {
                return ResourceManager.GetString("RequisitionFormRequestMsg", resourceCulture);
            }
        }
        
        public static string researchProfileRequestMsg {
            get {
                return ResourceManager.GetString("researchProfileRequestMsg", resourceCulture);
            }
        }
        
        public static string ResidenceRequestMsg {
            get {
                return ResourceManager.GetString("ResidenceRequestMsg", resourceCulture);
            }
        }
        
        public static string ResignationDateLabel {
            get {
                return ResourceManager.GetString("ResignationDateLabel", resourceCulture);
            }
        }
        
        public static string ScholarshipRequestMsg {
            get {
                return ResourceManager.GetString("ScholarshipRequestMsg", resourceCulture);
            }
        }
        
        public static string scientificActivityRequestMsg {
            get {
                return ResourceManager.GetString("scientificActivityRequestMsg", resourceCulture);
            }
        }
        
        public static string SectionLabel {
            get {
                return ResourceManager.GetString("SectionLabel", resourceCulture);
            }
        }
        
        public static string SectionNameArLabel {
            get {
                return ResourceManager.GetString("SectionNameArLabel", resourceCulture);
            }
        }
        
        public static string SectionNameLabel {
            get {
                return ResourceManager.GetString("SectionNameLabel", resourceCulture);
            }
        }
        
        public static string SexLabel {
            get {
                return ResourceManager.GetString("SexLabel", resourceCulture);
            }
        }
        
        public static string sponserRequestMsg {
            get {
                return ResourceManager.GetString("sponserRequestMsg", resourceCulture);
            }
        }
        
        public static string StatusLabel {
            get {
                return ResourceManager.GetString("StatusLabel", resourceCulture);
            }
        }
        
        public static string StoreMovementsDetailsLabel {
            get {
                return ResourceManager.GetString("StoreMovementsDetailsLabel", resourceCulture);
            }
        }
        
        public static string structInstCapBuildExpansionsMsg {
            get {
                return ResourceManager.GetString("structInstCapBuildExpansionsMsg", resourceCulture);
            }
        }
        
        public static string TaskForceRequestMsg {
            get {
                return ResourceManager.GetString("TaskForceRequestMsg", resourceCulture);
            }
        }
        
        public static string TimeSheetRequestMsg {
            get {
                return ResourceManager.GetString("TimeSheetRequestMsg", resourceCulture);
            }
        }
        
        public static string ToDateLabel {
            get {
                return ResourceManager.GetString("ToDateLabel", resourceCulture);
            }
        }
        
        public static string ToDateRequired {
            get {
                return ResourceManager.GetString("ToDateRequired", resourceCulture);
            }
        }
        
        public static string ToDayLabel {
            get {
                return ResourceManager.GetString("ToDayLabel", resourceCulture);
            }
        }
        
        public static string ToMonthLabel {
            get {
                return ResourceManager.GetString("ToMonthLabel", resourceCulture);
            }
        }
        
        public static string TotalHoursLabel {
            get {
                return ResourceManager.GetString("TotalHoursLabel", resourceCulture);
            }
        }
        
        public static string TotalLabel {
            get {
                return ResourceManager.GetString("TotalLabel", resourceCulture);
            }
        }
        
        public static string TotalLoanLabel {
            get {
                return ResourceManager.GetString("TotalLoanLabel", resourceCulture);
            }
        }
        
        public static string TotalSalariesLabel {
            get {
                return ResourceManager.GetString("TotalSalariesLabel", resourceCulture);
            }
        }
        
        public static string TotalSalaryLabel {
            get {
                return ResourceManager.GetString("TotalSalaryLabel", resourceCulture);
            }
        }
        
        public static string TrainingPlaceLabel {
            get {
                return ResourceManager.GetString("TrainingPlaceLabel", resourceCulture);
            }
        }
        
        public static string TransferEmployeeRequestMsg {
            get {
                return ResourceManager.GetString("TransferEmployeeRequestMsg", resourceCulture);
            }
        }
        
        public static string UserPendingNameLabel {
            get {
                return ResourceManager.GetString("UserPendingNameLabel", resourceCulture);
            }
        }
        
        public static string VacationTypeLabel {
            get {
                return ResourceManager.GetString("VacationTypeLabel", resourceCulture);
            }
        }
        
        public static string VehicleTypeNameLabel {
            get {
                return ResourceManager.GetString("VehicleTypeNameLabel", resourceCulture);
            }
        }
        
        public static string YearLabel {
            get {
                return ResourceManager.GetString("YearLabel", resourceCulture);
            }
        }
        
        public static string YearRequired {
            get {
                return ResourceManager.GetString("YearRequired", resourceCulture);
            }
        }
    }
}
