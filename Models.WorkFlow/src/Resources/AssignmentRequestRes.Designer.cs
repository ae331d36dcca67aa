namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AssignmentRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AssignmentRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.AssignmentRequestRes", typeof(AssignmentRequestRes).Assembly);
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
        
        public static string AmountLabel {
            get {
                return ResourceManager.GetString("AmountLabel", resourceCulture);
            }
        }
        
        public static string Arabic_NotesLabel {
            get {
                return ResourceManager.GetString("Arabic_NotesLabel", resourceCulture);
            }
        }
        
        public static string BandCodeLabel {
            get {
                return ResourceManager.GetString("BandCodeLabel", resourceCulture);
            }
        }
        
        public static string ContractEndDateLabel {
            get {
                return ResourceManager.GetString("ContractEndDateLabel", resourceCulture);
            }
        }
        
        public static string ContractEndDateRequired {
            get {
                return ResourceManager.GetString("ContractEndDateRequired", resourceCulture);
            }
        }
        
        public static string ContractStartDateLabel {
            get {
                return ResourceManager.GetString("ContractStartDateLabel", resourceCulture);
            }
        }
        
        public static string ContractStartDateRequired {
            get {
                return ResourceManager.GetString("ContractStartDateRequired", resourceCulture);
            }
        }
        
        public static string CostCenterNameAr {
            get {
                return ResourceManager.GetString("CostCenterNameAr", resourceCulture);
            }
        }
        
        public static string CostCenterNameEn {
            get {
                return ResourceManager.GetString("CostCenterNameEn", resourceCulture);
            }
        }
        
        public static string CurrencyLabel {
            get {
                return ResourceManager.GetString("CurrencyLabel", resourceCulture);
            }
        }
        
        public static string CurrencyNameAr {
            get {
                return ResourceManager.GetString("CurrencyNameAr", resourceCulture);
            }
        }
        
        public static string CurrencyNameEn {
            get {
                return ResourceManager.GetString("CurrencyNameEn", resourceCulture);
            }
        }
        
        public static string EmployeeJobLabel {
            get {
                return ResourceManager.GetString("EmployeeJobLabel", resourceCulture);
            }
        }
        
        public static string NotesLabel {
            get {
                return ResourceManager.GetString("NotesLabel", resourceCulture);
            }
        }
        
        public static string ProjectCodeLabel {
            get {
                return ResourceManager.GetString("ProjectCodeLabel", resourceCulture);
            }
        }
        
        public static string ProjectCodeRequiredLabel {
            get {
                return ResourceManager.GetString("ProjectCodeRequiredLabel", resourceCulture);
            }
        }
        
        public static string ProjectsNameArLabel {
            get {
                return ResourceManager.GetString("ProjectsNameArLabel", resourceCulture);
            }
        }
        
        public static string ProjectsNameLabel {
            get {
                return ResourceManager.GetString("ProjectsNameLabel", resourceCulture);
            }
        }
        
        public static string SalaryPayWayCodeLabel {
            get {
                return ResourceManager.GetString("SalaryPayWayCodeLabel", resourceCulture);
            }
        }
        
        public static string SectionCodeLabel {
            get {
                return ResourceManager.GetString("SectionCodeLabel", resourceCulture);
            }
        }
        
        public static string SectionCodeRequired {
            get {
                return ResourceManager.GetString("SectionCodeRequired", resourceCulture);
            }
        }
        
        public static string SubContractCodeLabel {
            get {
                return ResourceManager.GetString("SubContractCodeLabel", resourceCulture);
            }
        }
        
        public static string SubContractCodeRequired {
            get {
                return ResourceManager.GetString("SubContractCodeRequired", resourceCulture);
            }
        }
        
        public static string SubContractNameAr {
            get {
                return ResourceManager.GetString("SubContractNameAr", resourceCulture);
            }
        }
        
        public static string SubContractNameEn {
            get {
                return ResourceManager.GetString("SubContractNameEn", resourceCulture);
            }
        }
        
        public static string UnitNameAr {
            get {
                return ResourceManager.GetString("UnitNameAr", resourceCulture);
            }
        }
        
        public static string UnitNameEn {
            get {
                return ResourceManager.GetString("UnitNameEn", resourceCulture);
            }
        }
    }
}
