namespace Models.WorkFlow.Resources {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    
    [CompilerGenerated()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode()]
    public class CasualRequestRes {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        internal CasualRequestRes() {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new ResourceManager("Models.WorkFlow.Resources.CasualRequestRes", typeof(CasualRequestRes).Assembly);
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        
        public static string ActualEmployeesCountLabel {
            get {
                return ResourceManager.GetString("ActualEmployeesCountLabel", resourceCulture);
            }
        }
        
        public static string ActualEmployeesCountRange {
            get {
                return ResourceManager.GetString("ActualEmployeesCountRange", resourceCulture);
            }
        }
        
        public static string AttendeesCountLabel {
            get {
                return ResourceManager.GetString("AttendeesCountLabel", resourceCulture);
            }
        }
        
        public static string AttendeesCountRange {
            get {
                return ResourceManager.GetString("AttendeesCountRange", resourceCulture);
            }
        }
        
        public static string AttendeesCountRequired {
            get {
                return ResourceManager.GetString("AttendeesCountRequired", resourceCulture);
            }
        }
        
        public static string CancelCasualFailed {
            get {
                return ResourceManager.GetString("CancelCasualFailed", resourceCulture);
            }
        }
        
        public static string CancelCasualSuccess {
            get {
                return ResourceManager.GetString("CancelCasualSuccess", resourceCulture);
            }
        }
        
        public static string CancelConfirmMessage {
            get {
                return ResourceManager.GetString("CancelConfirmMessage", resourceCulture);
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
        
        public static string CurrencyLabel {
            get {
                return ResourceManager.GetString("CurrencyLabel", resourceCulture);
            }
        }
        
        public static string CurrencyRequired {
            get {
                return ResourceManager.GetString("CurrencyRequired", resourceCulture);
            }
        }
        
        public static string DepartmentApprovalLabel {
            get {
                return ResourceManager.GetString("DepartmentApprovalLabel", resourceCulture);
            }
        }
        
        public static string EventDateFromHijriRequired {
            get {
                return ResourceManager.GetString("EventDateFromHijriRequired", resourceCulture);
            }
        }
        
        public static string EventDateFromLabel {
            get {
                return ResourceManager.GetString("EventDateFromLabel", resourceCulture);
            }
        }
        
        public static string EventDateFromRequired {
            get {
                return ResourceManager.GetString("EventDateFromRequired", resourceCulture);
            }
        }
        
        public static string EventDateHijriRequired {
            get {
                return ResourceManager.GetString("EventDateHijriRequired", resourceCulture);
            }
        }
        
        public static string EventDateRequired {
            get {
                return ResourceManager.GetString("EventDateRequired", resourceCulture);
            }
        }
        
        public static string EventDateToHijriRequired {
            get {
                return ResourceManager.GetString("EventDateToHijriRequired", resourceCulture);
            }
        }
        
        public static string EventDateToLabel {
            get {
                return ResourceManager.GetString("EventDateToLabel", resourceCulture);
            }
        }
        
        public static string EventDateToRequired {
            get {
                return ResourceManager.GetString("EventDateToRequired", resourceCulture);
            }
        }
        
        public static string EventLocationExceededMaxLength {
            get {
                return ResourceManager.GetString("EventLocationExceededMaxLength", resourceCulture);
            }
        }
        
        public static string EventLocationLabel {
            get {
                return ResourceManager.GetString("EventLocationLabel", resourceCulture);
            }
        }
        
        public static string EventLocationRequired {
            get {
                return ResourceManager.GetString("EventLocationRequired", resourceCulture);
            }
        }
        
        public static string ExpectedRevenueLabel {
            get {
                return ResourceManager.GetString("ExpectedRevenueLabel", resourceCulture);
            }
        }
        
        public static string ExpectedRevenueRange {
            get {
                return ResourceManager.GetString("ExpectedRevenueRange", resourceCulture);
            }
        }
        
        public static string ExpectedRevenueRequired {
            get {
                return ResourceManager.GetString("ExpectedRevenueRequired", resourceCulture);
            }
        }
        
        public static string FromRequestDateLabel {
            get {
                return ResourceManager.GetString("FromRequestDateLabel", resourceCulture);
            }
        }
        
        public static string FromTImeLabel {
            get {
                return ResourceManager.GetString("FromTImeLabel", resourceCulture);
            }
        }
        
        public static string GenderTypeLabel {
            get {
                return ResourceManager.GetString("GenderTypeLabel", resourceCulture);
            }
        }
        
        public static string HRApprovalLabel {
            get {
                return ResourceManager.GetString("HRApprovalLabel", resourceCulture);
            }
        }
        
        public static string MsgAddCasualRequest {
            get {
                return ResourceManager.GetString("MsgAddCasualRequest", resourceCulture);
            }
        }
        
        public static string MsgAddCasualRequestSection {
            get {
                return ResourceManager.GetString("MsgAddCasualRequestSection", resourceCulture);
            }
        }
        
        public static string MsgCasualRequestDetails {
            get {
                return ResourceManager.GetString("MsgCasualRequestDetails", resourceCulture);
            }
        }
        
        public static string MsgCasualRequests {
            get {
                return ResourceManager.GetString("MsgCasualRequests", resourceCulture);
            }
        }
        
        public static string MsgCasualRequestSignature {
            get {
                return ResourceManager.GetString("MsgCasualRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgEditCasualRequest {
            get {
                return ResourceManager.GetString("MsgEditCasualRequest", resourceCulture);
            }
        }
        
        public static string MsgEmployeeHaveOverlappedRequests {
            get {
                return ResourceManager.GetString("MsgEmployeeHaveOverlappedRequests", resourceCulture);
            }
        }
        
        public static string MsgEventDateFromGreaterThanEventDateTo {
            get {
                return ResourceManager.GetString("MsgEventDateFromGreaterThanEventDateTo", resourceCulture);
            }
        }
        
        public static string MsgRequestSignature {
            get {
                return ResourceManager.GetString("MsgRequestSignature", resourceCulture);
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
        
        public static string RequestDateLabel {
            get {
                return ResourceManager.GetString("RequestDateLabel", resourceCulture);
            }
        }
        
        public static string RequiredEmployeesCountLabel {
            get {
                return ResourceManager.GetString("RequiredEmployeesCountLabel", resourceCulture);
            }
        }
        
        public static string RequiredEmployeesCountRange {
            get {
                return ResourceManager.GetString("RequiredEmployeesCountRange", resourceCulture);
            }
        }
        
        public static string RequiredEmployeesCountRequired {
            get {
                return ResourceManager.GetString("RequiredEmployeesCountRequired", resourceCulture);
            }
        }
        
        public static string SaveSignature {
            get {
                return ResourceManager.GetString("SaveSignature", resourceCulture);
            }
        }
        
        public static string SectionAndPositionDuplicated {
            get {
                return ResourceManager.GetString("SectionAndPositionDuplicated", resourceCulture);
            }
        }
        
        public static string SectionLabel {
            get {
                return ResourceManager.GetString("SectionLabel", resourceCulture);
            }
        }
        
        public static string SectionRequired {
            get {
                return ResourceManager.GetString("SectionRequired", resourceCulture);
            }
        }
        
        public static string SetUpTypeLabel {
            get {
                return ResourceManager.GetString("SetUpTypeLabel", resourceCulture);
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
        
        public static string ToTimeLabel {
            get {
                return ResourceManager.GetString("ToTimeLabel", resourceCulture);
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
        
        public static string WorkingDaysLabel {
            get {
                return ResourceManager.GetString("WorkingDaysLabel", resourceCulture);
            }
        }
        
        public static string WorkingDaysRange {
            get {
                return ResourceManager.GetString("WorkingDaysRange", resourceCulture);
            }
        }
        
        public static string WorkingDaysRequired {
            get {
                return ResourceManager.GetString("WorkingDaysRequired", resourceCulture);
            }
        }
        
        public static string WorkingHoursLabel {
            get {
                return ResourceManager.GetString("WorkingHoursLabel", resourceCulture);
            }
        }
        
        public static string WorkingHoursRange {
            get {
                return ResourceManager.GetString("WorkingHoursRange", resourceCulture);
            }
        }
        
        public static string WorkingHoursRequired {
            get {
                return ResourceManager.GetString("WorkingHoursRequired", resourceCulture);
            }
        }
    }
}
