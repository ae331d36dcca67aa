namespace Models.AdminComm.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EmpTransactionRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EmpTransactionRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdminComm.Resources.EmpTransactionRes", typeof(EmpTransactionRes).Assembly);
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
        
        public static string EmployeeLabel {
            get {
                return ResourceManager.GetString("EmployeeLabel", resourceCulture);
            }
        }
        
        public static string EmployeeRequired {
            get {
                return ResourceManager.GetString("EmployeeRequired", resourceCulture);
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
        
        public static string RoutingTypeLabel {
            get {
                return ResourceManager.GetString("RoutingTypeLabel", resourceCulture);
            }
        }
        
        public static string RoutingTypeRequired {
            get {
                return ResourceManager.GetString("RoutingTypeRequired", resourceCulture);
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
        
        public static string TransactionStatusLabel {
            get {
                return ResourceManager.GetString("TransactionStatusLabel", resourceCulture);
            }
        }
        
        public static string TransactionTypeLabel {
            get {
                return ResourceManager.GetString("TransactionTypeLabel", resourceCulture);
            }
        }
        
        public static string TransactionTypeRequired {
            get {
                return ResourceManager.GetString("TransactionTypeRequired", resourceCulture);
            }
        }
        
        public static string UserTypeLabel {
            get {
                return ResourceManager.GetString("UserTypeLabel", resourceCulture);
            }
        }
    }
}
