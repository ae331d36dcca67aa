namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class OverTimeRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OverTimeRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.OverTimeRequestRes", typeof(OverTimeRequestRes).Assembly);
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
        
        public static string ActualMinuteLabel {
            get {
                return ResourceManager.GetString("ActualMinuteLabel", resourceCulture);
            }
        }
        
        public static string ActualMinutesRequired {
            get {
                return ResourceManager.GetString("ActualMinutesRequired", resourceCulture);
            }
        }
        
        public static string AddByNameLabel {
            get {
                return ResourceManager.GetString("AddByNameLabel", resourceCulture);
            }
        }
        
        public static string AddDateLabel {
            get {
                return ResourceManager.GetString("AddDateLabel", resourceCulture);
            }
        }
        
        public static string BalanceDaysCountLabel {
            get {
                return ResourceManager.GetString("BalanceDaysCountLabel", resourceCulture);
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
        
        public static string CostLabel {
            get {
                return ResourceManager.GetString("CostLabel", resourceCulture);
            }
        }
        
        public static string CostRequired {
            get {
                return ResourceManager.GetString("CostRequired", resourceCulture);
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
        
        public static string EventNameExceededMaxLength {
            get {
                return ResourceManager.GetString("EventNameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string EventNameLabel {
            get {
                return ResourceManager.GetString("EventNameLabel", resourceCulture);
            }
        }
        
        public static string EventNameRequired {
            get {
                return ResourceManager.GetString("EventNameRequired", resourceCulture);
            }
        }
        
        public static string EventTypeLabel {
            get {
                return ResourceManager.GetString("EventTypeLabel", resourceCulture);
            }
        }
        
        public static string EventTypeRange {
            get {
                return ResourceManager.GetString("EventTypeRange", resourceCulture);
            }
        }
        
        public static string EventTypeRequired {
            get {
                return ResourceManager.GetString("EventTypeRequired", resourceCulture);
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
        
        public static string FinalApprovalDateLabel {
            get {
                return ResourceManager.GetString("FinalApprovalDateLabel", resourceCulture);
            }
        }
        
        public static string FinalCostLabel {
            get {
                return ResourceManager.GetString("FinalCostLabel", resourceCulture);
            }
        }
        
        public static string FinalHoursCountAfterFactorLabel {
            get {
                return ResourceManager.GetString("FinalHoursCountAfterFactorLabel", resourceCulture);
            }
        }
        
        public static string FinalHoursCountLabel {
            get {
                return ResourceManager.GetString("FinalHoursCountLabel", resourceCulture);
            }
        }
        
        public static string FinalMinutesAfterFactorLabel {
            get {
                return ResourceManager.GetString("FinalMinutesAfterFactorLabel", resourceCulture);
            }
        }
        
        public static string FinalMinutesLabel {
            get {
                return ResourceManager.GetString("FinalMinutesLabel", resourceCulture);
            }
        }
        
        public static string GenderLabel {
            get {
                return ResourceManager.GetString("GenderLabel", resourceCulture);
            }
        }
        
        public static string GuestCountLabel {
            get {
                return ResourceManager.GetString("GuestCountLabel", resourceCulture);
            }
        }
        
        public static string GuestCountRange {
            get {
                return ResourceManager.GetString("GuestCountRange", resourceCulture);
            }
        }
        
        public static string HRApprovalCommentLabel {
            get {
                return ResourceManager.GetString("HRApprovalCommentLabel", resourceCulture);
            }
        }
        
        public static string HRApprovalLabel {
            get {
                return ResourceManager.GetString("HRApprovalLabel", resourceCulture);
            }
        }
        
        public static string HourCountAfterFactorRequired {
            get {
                return ResourceManager.GetString("HourCountAfterFactorRequired", resourceCulture);
            }
        }
        
        public static string HoursCountAfterFactorLabel {
            get {
                return ResourceManager.GetString("HoursCountAfterFactorLabel", resourceCulture);
            }
        }
        
        public static string HoursLabel {
            get {
                return ResourceManager.GetString("HoursLabel", resourceCulture);
            }
        }
        
        public static string HoursRequired {
            get {
                return ResourceManager.GetString("HoursRequired", resourceCulture);
            }
        }
        
        public static string IsDuplicatedRequestLabel {
            get {
                return ResourceManager.GetString("IsDuplicatedRequestLabel", resourceCulture);
            }
        }
        
        public static string IsNextDayLabel {
            get {
                return ResourceManager.GetString("IsNextDayLabel", resourceCulture);
            }
        }
        
        public static string LabelTotalWorkingHours {
            get {
                return ResourceManager.GetString("LabelTotalWorkingHours", resourceCulture);
            }
        }
        
        public static string MinutesCountAfterFactorRequired {
            get {
                return ResourceManager.GetString("MinutesCountAfterFactorRequired", resourceCulture);
            }
        }
        
        public static string MinutesLabel {
            get {
                return ResourceManager.GetString("MinutesLabel", resourceCulture);
            }
        }
        
        public static string MinutesRequired {
            get {
                return ResourceManager.GetString("MinutesRequired", resourceCulture);
            }
        }
        
        public static string MsgSecondVacationDateMoreThanVacationDate {
            get {
                return ResourceManager.GetString("MsgSecondVacationDateMoreThanVacationDate", resourceCulture);
            }
        }
        
        public static string OverTimeDateHijriLabel {
            get {
                return ResourceManager.GetString("OverTimeDateHijriLabel", resourceCulture);
            }
        }
        
        public static string OverTimeDateHijriRequired {
            get {
                return ResourceManager.GetString("OverTimeDateHijriRequired", resourceCulture);
            }
        }
        
        public static string OverTimeDateLabel {
            get {
                return ResourceManager.GetString("OverTimeDateLabel", resourceCulture);
            }
        }
        
        public static string OverTimeDateRequired {
            get {
                return ResourceManager.GetString("OverTimeDateRequired", resourceCulture);
            }
        }
        
        public static string OverTimeDateToHijriLabel {
            get {
                return ResourceManager.GetString("OverTimeDateToHijriLabel", resourceCulture);
            }
        }
        
        public static string OverTimeDateToHijriRequired {
            get {
                return ResourceManager.GetString("OverTimeDateToHijriRequired", resourceCulture);
            }
        }
        
        public static string OverTimeDateToRequired {
            get {
                return ResourceManager.GetString("OverTimeDateToRequired", resourceCulture);
            }
        }
        
        public static string OverTimeToDateLabel {
            get {
                return ResourceManager.GetString("OverTimeToDateLabel", resourceCulture);
            }
        }
        
        public static string OvertimeDependOnLabel {
            get {
                return ResourceManager.GetString("OvertimeDependOnLabel", resourceCulture);
            }
        }
        
        public static string OvertimeEffectCodeLabel {
            get {
                return ResourceManager.GetString("OvertimeEffectCodeLabel", resourceCulture);
            }
        }
        
        public static string OvertimeTypeCodeLabel {
            get {
                return ResourceManager.GetString("OvertimeTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string OvertimeTypeCodeRequired {
            get {
                return ResourceManager.GetString("OvertimeTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string PermissionRequestApprovedLabel {
            get {
                return ResourceManager.GetString("PermissionRequestApprovedLabel", resourceCulture);
            }
        }
        
        public static string PositionLabel {
            get {
                return ResourceManager.GetString("PositionLabel", resourceCulture);
            }
        }
        
        public static string RequestDateLabel {
            get {
                return ResourceManager.GetString("RequestDateLabel", resourceCulture);
            }
        }
        
        public static string RequestReasonLabel {
            get {
                return ResourceManager.GetString("RequestReasonLabel", resourceCulture);
            }
        }
        
        public static string RequestType {
            get {
                return ResourceManager.GetString("RequestType", resourceCulture);
            }
        }
        
        public static string RequiredHoursLabel {
            get {
                return ResourceManager.GetString("RequiredHoursLabel", resourceCulture);
            }
        }
        
        public static string RequiredHoursRange {
            get {
                return ResourceManager.GetString("RequiredHoursRange", resourceCulture);
            }
        }
        
        public static string RequiredStaffCountLabel {
            get {
                return ResourceManager.GetString("RequiredStaffCountLabel", resourceCulture);
            }
        }
        
        public static string RequiredStaffCountRange {
            get {
                return ResourceManager.GetString("RequiredStaffCountRange", resourceCulture);
            }
        }
        
        public static string SecondVacationDateLabel {
            get {
                return ResourceManager.GetString("SecondVacationDateLabel", resourceCulture);
            }
        }
        
        public static string SectionCodeRequestLabel {
            get {
                return ResourceManager.GetString("SectionCodeRequestLabel", resourceCulture);
            }
        }
        
        public static string SectionCodeRequestRequired {
            get {
                return ResourceManager.GetString("SectionCodeRequestRequired", resourceCulture);
            }
        }
        
        public static string TimeFromLabel {
            get {
                return ResourceManager.GetString("TimeFromLabel", resourceCulture);
            }
        }
        
        public static string TimeToLabel {
            get {
                return ResourceManager.GetString("TimeToLabel", resourceCulture);
            }
        }
        
        public static string TotalCostLabel {
            get {
                return ResourceManager.GetString("TotalCostLabel", resourceCulture);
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
        
        public static string VacationDateLabel {
            get {
                return ResourceManager.GetString("VacationDateLabel", resourceCulture);
            }
        }
    }
}
