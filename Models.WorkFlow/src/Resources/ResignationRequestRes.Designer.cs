namespace Models.WorkFlow.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResignationRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResignationRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.ResignationRequestRes", typeof(ResignationRequestRes).Assembly);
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
        
        public static string AirTicketRequiredLabel {
            get {
                return ResourceManager.GetString("AirTicketRequiredLabel", resourceCulture);
            }
        }
        
        public static string AmountRemainingLabel {
            get {
                return ResourceManager.GetString("AmountRemainingLabel", resourceCulture);
            }
        }
        
        public static string AttachementFilePathLabel {
            get {
                return ResourceManager.GetString("AttachementFilePathLabel", resourceCulture);
            }
        }
        
        public static string AttachmentMandatory {
            get {
                return ResourceManager.GetString("AttachmentMandatory", resourceCulture);
            }
        }
        
        public static string CancelConfirmMessage {
            get {
                return ResourceManager.GetString("CancelConfirmMessage", resourceCulture);
            }
        }
        
        public static string CancelResignationFailed {
            get {
                return ResourceManager.GetString("CancelResignationFailed", resourceCulture);
            }
        }
        
        public static string CancelResignationSuccess {
            get {
                return ResourceManager.GetString("CancelResignationSuccess", resourceCulture);
            }
        }
        
        public static string CommentExceededMaxLength {
            get {
                return ResourceManager.GetString("CommentExceededMaxLength", resourceCulture);
            }
        }
        
        public static string CommentLabel {
            get {
                return ResourceManager.GetString("CommentLabel", resourceCulture);
            }
        }
        
        public static string CommentRequired {
            get {
                return ResourceManager.GetString("CommentRequired", resourceCulture);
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
        
        public static string DepartmentApprovalLabel {
            get {
                return ResourceManager.GetString("DepartmentApprovalLabel", resourceCulture);
            }
        }
        
        public static string DisclaimerApproval {
            get {
                return ResourceManager.GetString("DisclaimerApproval", resourceCulture);
            }
        }
        
        public static string DisclaimerApprovalPending {
            get {
                return ResourceManager.GetString("DisclaimerApprovalPending", resourceCulture);
            }
        }
        
        public static string DisclaimerDateLabel {
            get {
                return ResourceManager.GetString("DisclaimerDateLabel", resourceCulture);
            }
        }
        
        public static string DisclaimerRequestStatus {
            get {
                return ResourceManager.GetString("DisclaimerRequestStatus", resourceCulture);
            }
        }
        
        public static string DisclaimerSignatureDateHijriRequired {
            get {
                return ResourceManager.GetString("DisclaimerSignatureDateHijriRequired", resourceCulture);
            }
        }
        
        public static string DisclaimerSignatureDateLabel {
            get {
                return ResourceManager.GetString("DisclaimerSignatureDateLabel", resourceCulture);
            }
        }
        
        public static string DisclaimerSignatureFilsLabel {
            get {
                return ResourceManager.GetString("DisclaimerSignatureFilsLabel", resourceCulture);
            }
        }
        
        public static string DisclaimerTrackCodeRequired {
            get {
                return ResourceManager.GetString("DisclaimerTrackCodeRequired", resourceCulture);
            }
        }
        
        public static string EmployeeCodeLabel {
            get {
                return ResourceManager.GetString("EmployeeCodeLabel", resourceCulture);
            }
        }
        
        public static string EmployeeCodeRequired {
            get {
                return ResourceManager.GetString("EmployeeCodeRequired", resourceCulture);
            }
        }
        
        public static string EmployeeNameLabel {
            get {
                return ResourceManager.GetString("EmployeeNameLabel", resourceCulture);
            }
        }
        
        public static string FromRequestDateLabel {
            get {
                return ResourceManager.GetString("FromRequestDateLabel", resourceCulture);
            }
        }
        
        public static string HideFromRequest {
            get {
                return ResourceManager.GetString("HideFromRequest", resourceCulture);
            }
        }
        
        public static string HRApprovalLabel {
            get {
                return ResourceManager.GetString("HRApprovalLabel", resourceCulture);
            }
        }
        
        public static string MsgAddResignationRequest {
            get {
                return ResourceManager.GetString("MsgAddResignationRequest", resourceCulture);
            }
        }
        
        public static string MsgAnnualBalance {
            get {
                return ResourceManager.GetString("MsgAnnualBalance", resourceCulture);
            }
        }
        
        public static string MsgAttandanceOverMinute {
            get {
                return ResourceManager.GetString("MsgAttandanceOverMinute", resourceCulture);
            }
        }
        
        public static string MsgDayoffBalance {
            get {
                return ResourceManager.GetString("MsgDayoffBalance", resourceCulture);
            }
        }
        
        public static string MsgDisclaimerRequests {
            get {
                return ResourceManager.GetString("MsgDisclaimerRequests", resourceCulture);
            }
        }
        
        public static string MsgDisclaimerRequestSignature {
            get {
                return ResourceManager.GetString("MsgDisclaimerRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgDisclaimerRequestStatus {
            get {
                return ResourceManager.GetString("MsgDisclaimerRequestStatus", resourceCulture);
            }
        }
        
        public static string MsgEditResignationRequest {
            get {
                return ResourceManager.GetString("MsgEditResignationRequest", resourceCulture);
            }
        }
        
        public static string MsgEmployeeHaveOverlappedRequests {
            get {
                return ResourceManager.GetString("MsgEmployeeHaveOverlappedRequests", resourceCulture);
            }
        }
        
        public static string MsgEmployeeHaveResignationRequests {
            get {
                return ResourceManager.GetString("MsgEmployeeHaveResignationRequests", resourceCulture);
            }
        }
        
        public static string MsgHolidayBalance {
            get {
                return ResourceManager.GetString("MsgHolidayBalance", resourceCulture);
            }
        }
        
        public static string MsgNotVaildSaveDisclaimerSignature {
            get {
                return ResourceManager.GetString("MsgNotVaildSaveDisclaimerSignature", resourceCulture);
            }
        }
        
        public static string MsgPrintDisclaimer {
            get {
                return ResourceManager.GetString("MsgPrintDisclaimer", resourceCulture);
            }
        }
        
        public static string MsgRequestDetails {
            get {
                return ResourceManager.GetString("MsgRequestDetails", resourceCulture);
            }
        }
        
        public static string MsgRequestSignature {
            get {
                return ResourceManager.GetString("MsgRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgResignationDateShouldBeBeforDays {
            get {
                return ResourceManager.GetString("MsgResignationDateShouldBeBeforDays", resourceCulture);
            }
        }
        
        public static string MsgResignationRequestDetails {
            get {
                return ResourceManager.GetString("MsgResignationRequestDetails", resourceCulture);
            }
        }
        
        public static string MsgResignationRequestDetailsReport {
            get {
                return ResourceManager.GetString("MsgResignationRequestDetailsReport", resourceCulture);
            }
        }
        
        public static string MsgResignationRequests {
            get {
                return ResourceManager.GetString("MsgResignationRequests", resourceCulture);
            }
        }
        
        public static string MsgResignationRequestSignature {
            get {
                return ResourceManager.GetString("MsgResignationRequestSignature", resourceCulture);
            }
        }
        
        public static string PleaseReviewOrChangeTheManagerBeforeSavingMsg {
            get {
                return ResourceManager.GetString("PleaseReviewOrChangeTheManagerBeforeSavingMsg", resourceCulture);
            }
        }
        
        public static string PostingDateHijriRequired {
            get {
                return ResourceManager.GetString("PostingDateHijriRequired", resourceCulture);
            }
        }
        
        public static string PostingDateLabel {
            get {
                return ResourceManager.GetString("PostingDateLabel", resourceCulture);
            }
        }
        
        public static string PostingDateRequired {
            get {
                return ResourceManager.GetString("PostingDateRequired", resourceCulture);
            }
        }
        
        public static string RequestDateLabel {
            get {
                return ResourceManager.GetString("RequestDateLabel", resourceCulture);
            }
        }
        
        public static string RequestDateNotValid {
            get {
                return ResourceManager.GetString("RequestDateNotValid", resourceCulture);
            }
        }
        
        public static string RequestTypeNameLabel {
            get {
                return ResourceManager.GetString("RequestTypeNameLabel", resourceCulture);
            }
        }
        
        public static string ResignationCodeLabel {
            get {
                return ResourceManager.GetString("ResignationCodeLabel", resourceCulture);
            }
        }
        
        public static string ResignationDateHijriRequired {
            get {
                return ResourceManager.GetString("ResignationDateHijriRequired", resourceCulture);
            }
        }
        
        public static string ResignationDateLabel {
            get {
                return ResourceManager.GetString("ResignationDateLabel", resourceCulture);
            }
        }
        
        public static string ResignationDateRequired {
            get {
                return ResourceManager.GetString("ResignationDateRequired", resourceCulture);
            }
        }
        
        public static string ResignationReasonLabel {
            get {
                return ResourceManager.GetString("ResignationReasonLabel", resourceCulture);
            }
        }
        
        public static string ResignationReasonRequired {
            get {
                return ResourceManager.GetString("ResignationReasonRequired", resourceCulture);
            }
        }
        
        public static string SalaryAdvanceRequiredLabel {
            get {
                return ResourceManager.GetString("SalaryAdvanceRequiredLabel", resourceCulture);
            }
        }
        
        public static string SaveSignature {
            get {
                return ResourceManager.GetString("SaveSignature", resourceCulture);
            }
        }
        
        public static string SignatoryNameLabel {
            get {
                return ResourceManager.GetString("SignatoryNameLabel", resourceCulture);
            }
        }
        
        public static string TermsAndConditionLabel {
            get {
                return ResourceManager.GetString("TermsAndConditionLabel", resourceCulture);
            }
        }
        
        public static string TermsAndConditionsReadLabel {
            get {
                return ResourceManager.GetString("TermsAndConditionsReadLabel", resourceCulture);
            }
        }
        
        public static string TermsAndConditionsReadRequired {
            get {
                return ResourceManager.GetString("TermsAndConditionsReadRequired", resourceCulture);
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
        
        public static string ViewAndReadFileBeforeAgreeingLabel {
            get {
                return ResourceManager.GetString("ViewAndReadFileBeforeAgreeingLabel", resourceCulture);
            }
        }
        
        public static string VisaRequiredLabel {
            get {
                return ResourceManager.GetString("VisaRequiredLabel", resourceCulture);
            }
        }
    }
}
