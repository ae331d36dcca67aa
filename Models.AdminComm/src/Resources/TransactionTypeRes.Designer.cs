namespace Models.AdminComm.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TransactionTypeRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TransactionTypeRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdminComm.Resources.TransactionTypeRes", typeof(TransactionTypeRes).Assembly);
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
        
        public static string Arabic_NameExceededMaxLength {
            get {
                return ResourceManager.GetString("Arabic_NameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string Arabic_NameLabel {
            get {
                return ResourceManager.GetString("Arabic_NameLabel", resourceCulture);
            }
        }
        
        public static string Arabic_NameRequired {
            get {
                return ResourceManager.GetString("Arabic_NameRequired", resourceCulture);
            }
        }
        
        public static string IsTrackRequiredLabel {
            get {
                return ResourceManager.GetString("IsTrackRequiredLabel", resourceCulture);
            }
        }
        
        public static string MsgAddTransactionType {
            get {
                return ResourceManager.GetString("MsgAddTransactionType", resourceCulture);
            }
        }
        
        public static string MsgEditTransactionType {
            get {
                return ResourceManager.GetString("MsgEditTransactionType", resourceCulture);
            }
        }
        
        public static string MsgTransactionTypeRelatedToEmployeesTracks {
            get {
                return ResourceManager.GetString("MsgTransactionTypeRelatedToEmployeesTracks", resourceCulture);
            }
        }

        public static string MsgTransactionTypeRelatedToGroups {
            get {
                return ResourceManager.GetString("MsgTransactionTypeRelatedToGroups", resourceCulture);
            }
        }

        public static string MsgTransactionTypeRelatedToTracks {
            get {
                return ResourceManager.GetString("MsgTransactionTypeRelatedToTracks", resourceCulture);
            }
        }
        
        public static string MsgTransactionTypeRelatedToTransactions {
            get {
                return ResourceManager.GetString("MsgTransactionTypeRelatedToTransactions", resourceCulture);
            }
        }
        
        public static string MsgTransactionTypeRelatedToUsers {
            get {
                return ResourceManager.GetString("MsgTransactionTypeRelatedToUsers", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength {
            get {
                return ResourceManager.GetString("NameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string NameLabel {
            get {
                return ResourceManager.GetString("NameLabel", resourceCulture);
            }
        }
        
        public static string NameRequired {
            get {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }
    }
}
