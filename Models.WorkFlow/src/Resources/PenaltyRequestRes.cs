namespace Models.WorkFlow.Resources {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    
    [CompilerGenerated()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode()]
    public class PenaltyRequestRes {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        internal PenaltyRequestRes() {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new ResourceManager("Models.WorkFlow.Resources.PenaltyRequestRes", typeof(PenaltyRequestRes).Assembly);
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

        
        public static string CancelConfirmMessage {
            get {
                return ResourceManager.GetString("CancelConfirmMessage", resourceCulture);
            }
        }
        
        public static string CancelPenaltyFailed {
            get {
                return ResourceManager.GetString("CancelPenaltyFailed", resourceCulture);
            }
        }
        
        public static string CancelPenaltySuccess {
            get {
                return ResourceManager.GetString("CancelPenaltySuccess", resourceCulture);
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
        
        public static string DaysCountLabel {
            get {
                return ResourceManager.GetString("DaysCountLabel", resourceCulture);
            }
        }
        
        public static string DepartmentApprovalLabel {
            get {
                return ResourceManager.GetString("DepartmentApprovalLabel", resourceCulture);
            }
        }
        
        public static string DiscountByDayLabel {
            get {
                return ResourceManager.GetString("DiscountByDayLabel", resourceCulture);
            }
        }
        
        public static string DiscountByDayNextMonthGreaterThanDiscountByDay {
            get {
                return ResourceManager.GetString("DiscountByDayNextMonthGreaterThanDiscountByDay", resourceCulture);
            }
        }
        
        public static string DiscountByDayNextMonthRequired {
            get {
                return ResourceManager.GetString("DiscountByDayNextMonthRequired", resourceCulture);
            }
        }
        
        public static string DiscountByDayRequired {
            get {
                return ResourceManager.GetString("DiscountByDayRequired", resourceCulture);
            }
        }
        
        public static string DiscountByValueLabel {
            get {
                return ResourceManager.GetString("DiscountByValueLabel", resourceCulture);
            }
        }
        
        public static string DiscountByValueNextMonthGreaterThanDiscountByValue {
            get {
                return ResourceManager.GetString("DiscountByValueNextMonthGreaterThanDiscountByValue", resourceCulture);
            }
        }
        
        public static string DiscountByValueNextMonthRequired {
            get {
                return ResourceManager.GetString("DiscountByValueNextMonthRequired", resourceCulture);
            }
        }
        
        public static string DiscountByValueRequired {
            get {
                return ResourceManager.GetString("DiscountByValueRequired", resourceCulture);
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
        
        public static string EmployeePenaltyHistory {
            get {
                return ResourceManager.GetString("EmployeePenaltyHistory", resourceCulture);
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
        
        public static string InvestigationRequiredLabel {
            get {
                return ResourceManager.GetString("InvestigationRequiredLabel", resourceCulture);
            }
        }
        
        public static string LabelValueInferredPenalty {
            get {
                return ResourceManager.GetString("LabelValueInferredPenalty", resourceCulture);
            }
        }
        
        public static string MovePenaltyToNextMonthLabel {
            get {
                return ResourceManager.GetString("MovePenaltyToNextMonthLabel", resourceCulture);
            }
        }
        
        public static string MsgAddPenaltyRequest {
            get {
                return ResourceManager.GetString("MsgAddPenaltyRequest", resourceCulture);
            }
        }
        
        public static string MsgEditPenaltyRequest {
            get {
                return ResourceManager.GetString("MsgEditPenaltyRequest", resourceCulture);
            }
        }
        
        public static string MsgEmployeeHaveOverlappedRequests {
            get {
                return ResourceManager.GetString("MsgEmployeeHaveOverlappedRequests", resourceCulture);
            }
        }
        
        public static string MsgExceedMaximumPenaltiesPerMonth {
            get {
                return ResourceManager.GetString("MsgExceedMaximumPenaltiesPerMonth", resourceCulture);
            }
        }
        
        public static string MsgPenaltyDiscounts {
            get {
                return ResourceManager.GetString("MsgPenaltyDiscounts", resourceCulture);
            }
        }
        
        public static string MsgPenaltyRequestDetails {
            get {
                return ResourceManager.GetString("MsgPenaltyRequestDetails", resourceCulture);
            }
        }
        
        public static string MsgPenaltyRequests {
            get {
                return ResourceManager.GetString("MsgPenaltyRequests", resourceCulture);
            }
        }
        
        public static string MsgPenaltyRequestSignature {
            get {
                return ResourceManager.GetString("MsgPenaltyRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgRequestSignature {
            get {
                return ResourceManager.GetString("MsgRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgValueOfTheWrittenPenaltyIsGreate {
            get {
                return ResourceManager.GetString("MsgValueOfTheWrittenPenaltyIsGreate", resourceCulture);
            }
        }
        
        public static string PenaltyCurrentUserValidat {
            get {
                return ResourceManager.GetString("PenaltyCurrentUserValidat", resourceCulture);
            }
        }
        
        public static string PenaltyDateHijriRequired {
            get {
                return ResourceManager.GetString("PenaltyDateHijriRequired", resourceCulture);
            }
        }
        
        public static string PenaltyDateLabel {
            get {
                return ResourceManager.GetString("PenaltyDateLabel", resourceCulture);
            }
        }
        
        public static string PenaltyDateRequired {
            get {
                return ResourceManager.GetString("PenaltyDateRequired", resourceCulture);
            }
        }
        
        public static string PenaltyRepeatLabel {
            get {
                return ResourceManager.GetString("PenaltyRepeatLabel", resourceCulture);
            }
        }
        
        public static string PenaltyRepeatRequired {
            get {
                return ResourceManager.GetString("PenaltyRepeatRequired", resourceCulture);
            }
        }
        
        public static string PenaltyRequestLabel {
            get {
                return ResourceManager.GetString("PenaltyRequestLabel", resourceCulture);
            }
        }
        
        public static string PenaltyTypeLabel {
            get {
                return ResourceManager.GetString("PenaltyTypeLabel", resourceCulture);
            }
        }
        
        public static string PenaltyTypeRequired {
            get {
                return ResourceManager.GetString("PenaltyTypeRequired", resourceCulture);
            }
        }
        
        public static string PositionName {
            get {
                return ResourceManager.GetString("PositionName", resourceCulture);
            }
        }
        
        public static string RequestDateLabel {
            get {
                return ResourceManager.GetString("RequestDateLabel", resourceCulture);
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
        
        public static string ValueOfTheWrittenPenaltyIsGreate {
            get {
                return ResourceManager.GetString("ValueOfTheWrittenPenaltyIsGreate", resourceCulture);
            }
        }
    }
}
