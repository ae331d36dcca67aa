namespace Models.WorkFlow.AcademicResources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AwardRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AwardRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.AcademicResources.AwardRequestRes", typeof(AwardRequestRes).Assembly);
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
        
        public static string AgencyNatureCodeLabel {
            get {
                return ResourceManager.GetString("AgencyNatureCodeLabel", resourceCulture);
            }
        }
        
        public static string AgencyNatureCodeRequired {
            get {
                return ResourceManager.GetString("AgencyNatureCodeRequired", resourceCulture);
            }
        }
        
        public static string AgencyTitleLabel {
            get {
                return ResourceManager.GetString("AgencyTitleLabel", resourceCulture);
            }
        }
        
        public static string AgencyTitleRequired {
            get {
                return ResourceManager.GetString("AgencyTitleRequired", resourceCulture);
            }
        }
        
        public static string AgencyTypeCodeLabel {
            get {
                return ResourceManager.GetString("AgencyTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string AgencyTypeCodeRequired {
            get {
                return ResourceManager.GetString("AgencyTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string AmountLabel {
            get {
                return ResourceManager.GetString("AmountLabel", resourceCulture);
            }
        }
        
        public static string AmountRequired {
            get {
                return ResourceManager.GetString("AmountRequired", resourceCulture);
            }
        }
        
        public static string AwardRequestLabel {
            get {
                return ResourceManager.GetString("AwardRequestLabel", resourceCulture);
            }
        }
        
        public static string AwardTitleLabel {
            get {
                return ResourceManager.GetString("AwardTitleLabel", resourceCulture);
            }
        }
        
        public static string AwardTitleRequired {
            get {
                return ResourceManager.GetString("AwardTitleRequired", resourceCulture);
            }
        }
        
        public static string AwardTypeArLabel {
            get {
                return ResourceManager.GetString("AwardTypeArLabel", resourceCulture);
            }
        }
        
        public static string AwardTypeCodeLabel {
            get {
                return ResourceManager.GetString("AwardTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string AwardTypeCodeRequired {
            get {
                return ResourceManager.GetString("AwardTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string AwardTypeEnLabel {
            get {
                return ResourceManager.GetString("AwardTypeEnLabel", resourceCulture);
            }
        }
        
        public static string CurrencyCodeLabel {
            get {
                return ResourceManager.GetString("CurrencyCodeLabel", resourceCulture);
            }
        }
        
        public static string CurrencyCodeRequired {
            get {
                return ResourceManager.GetString("CurrencyCodeRequired", resourceCulture);
            }
        }
        
        public static string ReceiveDateLabel {
            get {
                return ResourceManager.GetString("ReceiveDateLabel", resourceCulture);
            }
        }
        
        public static string ReceiveDateRequired {
            get {
                return ResourceManager.GetString("ReceiveDateRequired", resourceCulture);
            }
        }
    }
}
