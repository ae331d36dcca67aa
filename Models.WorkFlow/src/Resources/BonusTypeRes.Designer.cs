namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BonusTypeRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BonusTypeRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.BonusTypeRes", typeof(BonusTypeRes).Assembly);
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
        
        public static string AmountRequired {
            get {
                return ResourceManager.GetString("AmountRequired", resourceCulture);
            }
        }
        
        public static string AttachmentRequiredLabel {
            get {
                return ResourceManager.GetString("AttachmentRequiredLabel", resourceCulture);
            }
        }
        
        public static string BandCodeLabel {
            get {
                return ResourceManager.GetString("BandCodeLabel", resourceCulture);
            }
        }
        
        public static string BandCodeRequired {
            get {
                return ResourceManager.GetString("BandCodeRequired", resourceCulture);
            }
        }
        
        public static string BonusAfterMonthsCountLabel {
            get {
                return ResourceManager.GetString("BonusAfterMonthsCountLabel", resourceCulture);
            }
        }
        
        public static string BonusTypeNameLabel {
            get {
                return ResourceManager.GetString("BonusTypeNameLabel", resourceCulture);
            }
        }
        
        public static string DaysCountAfterHiringLabel {
            get {
                return ResourceManager.GetString("DaysCountAfterHiringLabel", resourceCulture);
            }
        }
        
        public static string DaysCountAfterHiringRequired {
            get {
                return ResourceManager.GetString("DaysCountAfterHiringRequired", resourceCulture);
            }
        }
        
        public static string DisplayBonusAmountLabel {
            get {
                return ResourceManager.GetString("DisplayBonusAmountLabel", resourceCulture);
            }
        }
        
        public static string MaxRequestCountLabel {
            get {
                return ResourceManager.GetString("MaxRequestCountLabel", resourceCulture);
            }
        }
        
        public static string MaxRequestCountRequired {
            get {
                return ResourceManager.GetString("MaxRequestCountRequired", resourceCulture);
            }
        }
        
        public static string MaxRequestCountTypeLabel {
            get {
                return ResourceManager.GetString("MaxRequestCountTypeLabel", resourceCulture);
            }
        }
        
        public static string MaxRequestCountTypeRequired {
            get {
                return ResourceManager.GetString("MaxRequestCountTypeRequired", resourceCulture);
            }
        }
        
        public static string PenaltyCategoryLabel {
            get {
                return ResourceManager.GetString("PenaltyCategoryLabel", resourceCulture);
            }
        }
        
        public static string PreventFromBonusLabel {
            get {
                return ResourceManager.GetString("PreventFromBonusLabel", resourceCulture);
            }
        }
        
        public static string TypeLabel {
            get {
                return ResourceManager.GetString("TypeLabel", resourceCulture);
            }
        }
    }
}
