namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RenewContractRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RenewContractRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.RenewContractRequestRes", typeof(RenewContractRequestRes).Assembly);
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
        
        public static string ContractCodeLabel {
            get {
                return ResourceManager.GetString("ContractCodeLabel", resourceCulture);
            }
        }
        
        public static string ContractCodeRequired {
            get {
                return ResourceManager.GetString("ContractCodeRequired", resourceCulture);
            }
        }
        
        public static string ContractNameAr {
            get {
                return ResourceManager.GetString("ContractNameAr", resourceCulture);
            }
        }
        
        public static string ContractNameEn {
            get {
                return ResourceManager.GetString("ContractNameEn", resourceCulture);
            }
        }
        
        public static string ContractStartDateFromLabel {
            get {
                return ResourceManager.GetString("ContractStartDateFromLabel", resourceCulture);
            }
        }
        
        public static string ContractStartDateToLabel {
            get {
                return ResourceManager.GetString("ContractStartDateToLabel", resourceCulture);
            }
        }
    }
}
