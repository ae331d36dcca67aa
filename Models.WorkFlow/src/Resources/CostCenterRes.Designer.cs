namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CostCenterRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CostCenterRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.CostCenterRes", typeof(CostCenterRes).Assembly);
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
        
        public static string Arabic_Name {
            get {
                return ResourceManager.GetString("Arabic_Name", resourceCulture);
            }
        }
        
        public static string Arabic_NameMaxLength {
            get {
                return ResourceManager.GetString("Arabic_NameMaxLength", resourceCulture);
            }
        }
        
        public static string Arabic_NameRequired {
            get {
                return ResourceManager.GetString("Arabic_NameRequired", resourceCulture);
            }
        }
        
        public static string FinancailPaymentRealatedLabel {
            get {
                return ResourceManager.GetString("FinancailPaymentRealatedLabel", resourceCulture);
            }
        }
        
        public static string FinancailPaymentRealatedRequired {
            get {
                return ResourceManager.GetString("FinancailPaymentRealatedRequired", resourceCulture);
            }
        }
        
        public static string HirarchyCodeLabel {
            get {
                return ResourceManager.GetString("HirarchyCodeLabel", resourceCulture);
            }
        }
        
        public static string HirarchyCodeRequired {
            get {
                return ResourceManager.GetString("HirarchyCodeRequired", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NameMaxLength {
            get {
                return ResourceManager.GetString("NameMaxLength", resourceCulture);
            }
        }
        
        public static string NameRequired {
            get {
                return ResourceManager.GetString("NameRequired", resourceCulture);
            }
        }
    }
}
