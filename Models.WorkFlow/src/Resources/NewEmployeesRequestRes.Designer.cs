namespace Models.WorkFlow.Resources {
    /// <summary>
    ///   Provides strongly-typed access to a string resource files.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class NewEmployeesRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NewEmployeesRequestRes() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.NewEmployeesRequestRes", typeof(NewEmployeesRequestRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ActualLabel {
            get {
                return ResourceManager.GetString("ActualLabel", resourceCulture);
            }
        }
        
        public static string AdditionalStaffCountLabel {
            get {
                return ResourceManager.GetString("AdditionalStaffCountLabel", resourceCulture);
            }
        }
        
        public static string AdditionalStaffCountRange {
            get {
                return ResourceManager.GetString("AdditionalStaffCountRange", resourceCulture);
            }
        }
        
        public static string AdditionalStaffCountRequired {
            get {
                return ResourceManager.GetString("AdditionalStaffCountRequired", resourceCulture);
            }
        }
        
        public static string BenefitsExceededMaxLength {
            get {
                return ResourceManager.GetString("BenefitsExceededMaxLength", resourceCulture);
            }
        }
        
        public static string BenefitsLabel {
            get {
                return ResourceManager.GetString("BenefitsLabel", resourceCulture);
            }
        }
        
        public static string BranchIdLabel {
            get {
                return ResourceManager.GetString("BranchIdLabel", resourceCulture);
            }
        }
        
        public static string BudjetLabel {
            get {
                return ResourceManager.GetString("BudjetLabel", resourceCulture);
            }
        }
        
        public static string CancelConfirmMessage {
            get {
                return ResourceManager.GetString("CancelConfirmMessage", resourceCulture);
            }
        }
        
        public static string CancelNewEmployeesFailed {
            get {
                return ResourceManager.GetString("CancelNewEmployeesFailed", resourceCulture);
            }
        }
        
        public static string CancelNewEmployeesSuccess {
            get {
                return ResourceManager.GetString("CancelNewEmployeesSuccess", resourceCulture);
            }
        }
        
        public static string CommentLabel {
            get {
                return ResourceManager.GetString("CommentLabel", resourceCulture);
            }
        }
        
        public static string ContractExpireDateLabel {
            get {
                return ResourceManager.GetString("ContractExpireDateLabel", resourceCulture);
            }
        }
        
        public static string CreatedByLabel {
            get {
                return ResourceManager.GetString("CreatedByLabel", resourceCulture);
            }
        }
        
        public static string CreationDateLabel {
            get {
                return ResourceManager.GetString("CreationDateLabel", resourceCulture);
            }
        }
        
        public static string CurrentEmploymentStatusLabel {
            get {
                return ResourceManager.GetString("CurrentEmploymentStatusLabel", resourceCulture);
            }
        }
        
        public static string DepartmentApprovalLabel {
            get {
                return ResourceManager.GetString("DepartmentApprovalLabel", resourceCulture);
            }
        }
        
        public static string EmployeeRequired {
            get {
                return ResourceManager.GetString("EmployeeRequired", resourceCulture);
            }
        }
        
        public static string EmploymentPeriodDateFromLabel {
            get {
                return ResourceManager.GetString("EmploymentPeriodDateFromLabel", resourceCulture);
            }
        }
        
        public static string EmploymentPeriodDateToLabel {
            get {
                return ResourceManager.GetString("EmploymentPeriodDateToLabel", resourceCulture);
            }
        }
        
        public static string EmploymentStatusHistoryLabel {
            get {
                return ResourceManager.GetString("EmploymentStatusHistoryLabel", resourceCulture);
            }
        }
        
        public static string EmploymentStatusLabel {
            get {
                return ResourceManager.GetString("EmploymentStatusLabel", resourceCulture);
            }
        }
        
        public static string EmploymentStatusNotClosedLabel {
            get {
                return ResourceManager.GetString("EmploymentStatusNotClosedLabel", resourceCulture);
            }
        }
        
        public static string EmploymentStatusRequired {
            get {
                return ResourceManager.GetString("EmploymentStatusRequired", resourceCulture);
            }
        }
        
        public static string ExpectedCommencementDateExceededMaxLength {
            get {
                return ResourceManager.GetString("ExpectedCommencementDateExceededMaxLength", resourceCulture);
            }
        }
        
        public static string ExpectedCommencementDateLabel {
            get {
                return ResourceManager.GetString("ExpectedCommencementDateLabel", resourceCulture);
            }
        }
        
        public static string ExpectedCommencementDateRequired {
            get {
                return ResourceManager.GetString("ExpectedCommencementDateRequired", resourceCulture);
            }
        }
        
        public static string FromRequestDateLabel {
            get {
                return ResourceManager.GetString("FromRequestDateLabel", resourceCulture);
            }
        }
        
        public static string HRApprovalLabel {
            get {
                return ResourceManager.GetString("HRApprovalLabel", resourceCulture);
            }
        }
        
        public static string IsOverloadBudgetLabel {
            get {
                return ResourceManager.GetString("IsOverloadBudgetLabel", resourceCulture);
            }
        }
        
        public static string JobTypeLabel {
            get {
                return ResourceManager.GetString("JobTypeLabel", resourceCulture);
            }
        }
        
        public static string MaxSalaryLabel {
            get {
                return ResourceManager.GetString("MaxSalaryLabel", resourceCulture);
            }
        }
        
        public static string MinSalaryLabel {
            get {
                return ResourceManager.GetString("MinSalaryLabel", resourceCulture);
            }
        }
        
        public static string MsgAddEmployee {
            get {
                return ResourceManager.GetString("MsgAddEmployee", resourceCulture);
            }
        }
        
        public static string MsgAddNewEmployeesRequest {
            get {
                return ResourceManager.GetString("MsgAddNewEmployeesRequest", resourceCulture);
            }
        }
        
        public static string MsgCantSelectTheCurrentEmploymentStatus {
            get {
                return ResourceManager.GetString("MsgCantSelectTheCurrentEmploymentStatus", resourceCulture);
            }
        }
        
        public static string MsgEditNewEmployeesRequest {
            get {
                return ResourceManager.GetString("MsgEditNewEmployeesRequest", resourceCulture);
            }
        }
        
        public static string MsgEmployeeHaveOverlappedRequests {
            get {
                return ResourceManager.GetString("MsgEmployeeHaveOverlappedRequests", resourceCulture);
            }
        }
        
        public static string MsgNewEmployeesRequestDetails {
            get {
                return ResourceManager.GetString("MsgNewEmployeesRequestDetails", resourceCulture);
            }
        }
        
        public static string MsgNewEmployeesRequests {
            get {
                return ResourceManager.GetString("MsgNewEmployeesRequests", resourceCulture);
            }
        }
        
        public static string MsgNewEmployeesRequestSignature {
            get {
                return ResourceManager.GetString("MsgNewEmployeesRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgProposedSalaryGreaterThanMaxSalary {
            get {
                return ResourceManager.GetString("MsgProposedSalaryGreaterThanMaxSalary", resourceCulture);
            }
        }
        
        public static string MsgProposedSalaryLessThanMinSalary {
            get {
                return ResourceManager.GetString("MsgProposedSalaryLessThanMinSalary", resourceCulture);
            }
        }
        
        public static string MsgReplacementCountEqualSelectedEmployees {
            get {
                return ResourceManager.GetString("MsgReplacementCountEqualSelectedEmployees", resourceCulture);
            }
        }
        
        public static string MsgReplacementEmployeeDuplicated {
            get {
                return ResourceManager.GetString("MsgReplacementEmployeeDuplicated", resourceCulture);
            }
        }
        
        public static string MsgRequestSignature {
            get {
                return ResourceManager.GetString("MsgRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgRequiredNumberGreaterVacanciesCount {
            get {
                return ResourceManager.GetString("MsgRequiredNumberGreaterVacanciesCount", resourceCulture);
            }
        }
        
        public static string MsgRequiredNumberShouldEqualAdditionalAndReplacementCount {
            get {
                return ResourceManager.GetString("MsgRequiredNumberShouldEqualAdditionalAndReplacementCount", resourceCulture);
            }
        }
        
        public static string MsgReviewSectionCentralCode {
            get {
                return ResourceManager.GetString("MsgReviewSectionCentralCode", resourceCulture);
            }
        }
        
        public static string MsgSelectBranchId {
            get {
                return ResourceManager.GetString("MsgSelectBranchId", resourceCulture);
            }
        }
        
        public static string MsgSelectSection {
            get {
                return ResourceManager.GetString("MsgSelectSection", resourceCulture);
            }
        }
        
        public static string MsgStatusClosed {
            get {
                return ResourceManager.GetString("MsgStatusClosed", resourceCulture);
            }
        }
        
        public static string NoLabel {
            get {
                return ResourceManager.GetString("NoLabel", resourceCulture);
            }
        }
        
        public static string OtherRequirementsExceededMaxLength {
            get {
                return ResourceManager.GetString("OtherRequirementsExceededMaxLength", resourceCulture);
            }
        }
        
        public static string OtherRequirementsLabel {
            get {
                return ResourceManager.GetString("OtherRequirementsLabel", resourceCulture);
            }
        }
        
        public static string PositionLabel {
            get {
                return ResourceManager.GetString("PositionLabel", resourceCulture);
            }
        }
        
        public static string PositionRequired {
            get {
                return ResourceManager.GetString("PositionRequired", resourceCulture);
            }
        }
        
        public static string ProposedSalaryLabel {
            get {
                return ResourceManager.GetString("ProposedSalaryLabel", resourceCulture);
            }
        }
        
        public static string ProposedSalaryRange {
            get {
                return ResourceManager.GetString("ProposedSalaryRange", resourceCulture);
            }
        }
        
        public static string ProposedSalaryRequired {
            get {
                return ResourceManager.GetString("ProposedSalaryRequired", resourceCulture);
            }
        }
        
        public static string QualificationsExceededMaxLength {
            get {
                return ResourceManager.GetString("QualificationsExceededMaxLength", resourceCulture);
            }
        }
        
        public static string QualificationsLabel {
            get {
                return ResourceManager.GetString("QualificationsLabel", resourceCulture);
            }
        }
        
        public static string ReasonForAdditionalStaffExceededMaxLength {
            get {
                return ResourceManager.GetString("ReasonForAdditionalStaffExceededMaxLength", resourceCulture);
            }
        }
        
        public static string ReasonForAdditionalStaffLabel {
            get {
                return ResourceManager.GetString("ReasonForAdditionalStaffLabel", resourceCulture);
            }
        }
        
        public static string ReasonForAdditionalStaffRequired {
            get {
                return ResourceManager.GetString("ReasonForAdditionalStaffRequired", resourceCulture);
            }
        }
        
        public static string RecJobStatusCodeLabel {
            get {
                return ResourceManager.GetString("RecJobStatusCodeLabel", resourceCulture);
            }
        }
        
        public static string RecJobStatusCodeRequired {
            get {
                return ResourceManager.GetString("RecJobStatusCodeRequired", resourceCulture);
            }
        }
        
        public static string RelatedToRecJobLabel {
            get {
                return ResourceManager.GetString("RelatedToRecJobLabel", resourceCulture);
            }
        }
        
        public static string ReplacementCountLabel {
            get {
                return ResourceManager.GetString("ReplacementCountLabel", resourceCulture);
            }
        }
        
        public static string ReplacementCountRange {
            get {
                return ResourceManager.GetString("ReplacementCountRange", resourceCulture);
            }
        }
        
        public static string ReplacementCountRequired {
            get {
                return ResourceManager.GetString("ReplacementCountRequired", resourceCulture);
            }
        }
        
        public static string ReplacementStaffLabel {
            get {
                return ResourceManager.GetString("ReplacementStaffLabel", resourceCulture);
            }
        }
        
        public static string RequestDateHijriRequired {
            get {
                return ResourceManager.GetString("RequestDateHijriRequired", resourceCulture);
            }
        }
        
        public static string RequestDateLabel {
            get {
                return ResourceManager.GetString("RequestDateLabel", resourceCulture);
            }
        }
        
        public static string RequestDateRequired {
            get {
                return ResourceManager.GetString("RequestDateRequired", resourceCulture);
            }
        }
        
        public static string RequestNumberLabel {
            get {
                return ResourceManager.GetString("RequestNumberLabel", resourceCulture);
            }
        }
        
        public static string RequiredNumberLabel {
            get {
                return ResourceManager.GetString("RequiredNumberLabel", resourceCulture);
            }
        }
        
        public static string RequiredNumberRange {
            get {
                return ResourceManager.GetString("RequiredNumberRange", resourceCulture);
            }
        }
        
        public static string RequiredNumberRequired {
            get {
                return ResourceManager.GetString("RequiredNumberRequired", resourceCulture);
            }
        }
        
        public static string SalaryPerMonthLabel {
            get {
                return ResourceManager.GetString("SalaryPerMonthLabel", resourceCulture);
            }
        }
        
        public static string SaveSignature {
            get {
                return ResourceManager.GetString("SaveSignature", resourceCulture);
            }
        }
        
        public static string SeparationDateLabel {
            get {
                return ResourceManager.GetString("SeparationDateLabel", resourceCulture);
            }
        }
        
        public static string SeparationDateRequired {
            get {
                return ResourceManager.GetString("SeparationDateRequired", resourceCulture);
            }
        }
        
        public static string SignatoryNameLabel {
            get {
                return ResourceManager.GetString("SignatoryNameLabel", resourceCulture);
            }
        }
        
        public static string ToRequestDateLabel {
            get {
                return ResourceManager.GetString("ToRequestDateLabel", resourceCulture);
            }
        }
        
        public static string TrackApprovalLabel {
            get {
                return ResourceManager.GetString("TrackApprovalLabel", resourceCulture);
            }
        }
        
        public static string TrackCodeLabel {
            get {
                return ResourceManager.GetString("TrackCodeLabel", resourceCulture);
            }
        }
        
        public static string TrackCodeRequired {
            get {
                return ResourceManager.GetString("TrackCodeRequired", resourceCulture);
            }
        }
        
        public static string VacanciesCountLabel {
            get {
                return ResourceManager.GetString("VacanciesCountLabel", resourceCulture);
            }
        }
        
        public static string yesLabel {
            get {
                return ResourceManager.GetString("yesLabel", resourceCulture);
            }
        }
    }
}
