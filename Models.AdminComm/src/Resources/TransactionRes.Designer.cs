namespace Models.AdminComm.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TransactionRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TransactionRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdminComm.Resources.TransactionRes", typeof(TransactionRes).Assembly);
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
        
        public static string ActionTypeLabel {
            get {
                return ResourceManager.GetString("ActionTypeLabel", resourceCulture);
            }
        }
        
        public static string ActionTypeRequired {
            get {
                return ResourceManager.GetString("ActionTypeRequired", resourceCulture);
            }
        }
        
        public static string AuthorityLabel {
            get {
                return ResourceManager.GetString("AuthorityLabel", resourceCulture);
            }
        }
        
        public static string AuthorityRequired {
            get {
                return ResourceManager.GetString("AuthorityRequired", resourceCulture);
            }
        }
        
        public static string AuthoritySerialExceededMaxLength {
            get {
                return ResourceManager.GetString("AuthoritySerialExceededMaxLength", resourceCulture);
            }
        }
        
        public static string AuthoritySerialLabel {
            get {
                return ResourceManager.GetString("AuthoritySerialLabel", resourceCulture);
            }
        }
        
        public static string AuthoritySerialRequired {
            get {
                return ResourceManager.GetString("AuthoritySerialRequired", resourceCulture);
            }
        }
        
        public static string BodyConfidentialityDegreeLabel {
            get {
                return ResourceManager.GetString("BodyConfidentialityDegreeLabel", resourceCulture);
            }
        }
        
        public static string BodyConfidentialityDegreeRequired {
            get {
                return ResourceManager.GetString("BodyConfidentialityDegreeRequired", resourceCulture);
            }
        }
        
        public static string BodyLabel {
            get {
                return ResourceManager.GetString("BodyLabel", resourceCulture);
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
        
        public static string ConfidentialityDegreeLabel {
            get {
                return ResourceManager.GetString("ConfidentialityDegreeLabel", resourceCulture);
            }
        }
        
        public static string ConfidentialityDegreeRequired {
            get {
                return ResourceManager.GetString("ConfidentialityDegreeRequired", resourceCulture);
            }
        }
        
        public static string ContantLabel {
            get {
                return ResourceManager.GetString("ContantLabel", resourceCulture);
            }
        }
        
        public static string CreatedByLabel {
            get {
                return ResourceManager.GetString("CreatedByLabel", resourceCulture);
            }
        }
        
        public static string CreationDateHijriLabel {
            get {
                return ResourceManager.GetString("CreationDateHijriLabel", resourceCulture);
            }
        }
        
        public static string CreationDateHijriRequired {
            get {
                return ResourceManager.GetString("CreationDateHijriRequired", resourceCulture);
            }
        }
        
        public static string CreationDateLabel {
            get {
                return ResourceManager.GetString("CreationDateLabel", resourceCulture);
            }
        }
        
        public static string CreationDateRequired {
            get {
                return ResourceManager.GetString("CreationDateRequired", resourceCulture);
            }
        }
        
        public static string ExportToAuthorityLabel {
            get {
                return ResourceManager.GetString("ExportToAuthorityLabel", resourceCulture);
            }
        }
        
        public static string IsExternalLabel {
            get {
                return ResourceManager.GetString("IsExternalLabel", resourceCulture);
            }
        }
        
        public static string LocationCodeLabel {
            get {
                return ResourceManager.GetString("LocationCodeLabel", resourceCulture);
            }
        }
        
        public static string LocationCodeRequired {
            get {
                return ResourceManager.GetString("LocationCodeRequired", resourceCulture);
            }
        }
        
        public static string ModificationDateLabel {
            get {
                return ResourceManager.GetString("ModificationDateLabel", resourceCulture);
            }
        }
        
        public static string ModifiedByLabel {
            get {
                return ResourceManager.GetString("ModifiedByLabel", resourceCulture);
            }
        }
        
        public static string MsgCompletedTransactions {
            get {
                return ResourceManager.GetString("MsgCompletedTransactions", resourceCulture);
            }
        }
        
        public static string MsgImageTransaction {
            get {
                return ResourceManager.GetString("MsgImageTransaction", resourceCulture);
            }
        }
        
        public static string MsgPendingTransactions {
            get {
                return ResourceManager.GetString("MsgPendingTransactions", resourceCulture);
            }
        }
        
        public static string MsgSelectPenaltyAuthority {
            get {
                return ResourceManager.GetString("MsgSelectPenaltyAuthority", resourceCulture);
            }
        }
        
        public static string NeedFollowUpLabel {
            get {
                return ResourceManager.GetString("NeedFollowUpLabel", resourceCulture);
            }
        }
        
        public static string NoteLabel {
            get {
                return ResourceManager.GetString("NoteLabel", resourceCulture);
            }
        }
        
        public static string NoteRequired {
            get {
                return ResourceManager.GetString("NoteRequired", resourceCulture);
            }
        }
        
        public static string PriorityDegreeLabel {
            get {
                return ResourceManager.GetString("PriorityDegreeLabel", resourceCulture);
            }
        }
        
        public static string PriorityDegreeRequired {
            get {
                return ResourceManager.GetString("PriorityDegreeRequired", resourceCulture);
            }
        }
        
        public static string SubjectExceededMaxLength {
            get {
                return ResourceManager.GetString("SubjectExceededMaxLength", resourceCulture);
            }
        }
        
        public static string SubjectLabel {
            get {
                return ResourceManager.GetString("SubjectLabel", resourceCulture);
            }
        }
        
        public static string SubjectRequired {
            get {
                return ResourceManager.GetString("SubjectRequired", resourceCulture);
            }
        }
        
        public static string TransactionCategoryLabel {
            get {
                return ResourceManager.GetString("TransactionCategoryLabel", resourceCulture);
            }
        }
        
        public static string TransactionDateHijriLabel {
            get {
                return ResourceManager.GetString("TransactionDateHijriLabel", resourceCulture);
            }
        }
        
        public static string TransactionDateHijriRequired {
            get {
                return ResourceManager.GetString("TransactionDateHijriRequired", resourceCulture);
            }
        }
        
        public static string TransactionDateLabel {
            get {
                return ResourceManager.GetString("TransactionDateLabel", resourceCulture);
            }
        }
        
        public static string TransactionDateRequired {
            get {
                return ResourceManager.GetString("TransactionDateRequired", resourceCulture);
            }
        }
        
        public static string TransactionEncodeLabel {
            get {
                return ResourceManager.GetString("TransactionEncodeLabel", resourceCulture);
            }
        }
        
        public static string TransactionSerialLabel {
            get {
                return ResourceManager.GetString("TransactionSerialLabel", resourceCulture);
            }
        }
        
        public static string TransactionSerialRange {
            get {
                return ResourceManager.GetString("TransactionSerialRange", resourceCulture);
            }
        }
        
        public static string TransactionSerialRequired {
            get {
                return ResourceManager.GetString("TransactionSerialRequired", resourceCulture);
            }
        }
        
        public static string TransactionStatusLabel {
            get {
                return ResourceManager.GetString("TransactionStatusLabel", resourceCulture);
            }
        }
        
        public static string TransactionYearLabel {
            get {
                return ResourceManager.GetString("TransactionYearLabel", resourceCulture);
            }
        }
        
        public static string TransactionYearRange {
            get {
                return ResourceManager.GetString("TransactionYearRange", resourceCulture);
            }
        }
    }
}
