namespace Models.Common.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CandidacySetupRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CandidacySetupRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Common.Resources.CandidacySetupRes", typeof(CandidacySetupRes).Assembly);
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
        
        public static string AnuualMonthlyLabel {
            get {
                return ResourceManager.GetString("AnuualMonthlyLabel", resourceCulture);
            }
        }
        
        public static string AnuualMonthlyRequired {
            get {
                return ResourceManager.GetString("AnuualMonthlyRequired", resourceCulture);
            }
        }
        
        public static string CandidacyTypeLabel {
            get {
                return ResourceManager.GetString("CandidacyTypeLabel", resourceCulture);
            }
        }
        
        public static string CandidacyTypeRequired {
            get {
                return ResourceManager.GetString("CandidacyTypeRequired", resourceCulture);
            }
        }
        
        public static string DependOnPreviousCandidaciesLabel {
            get {
                return ResourceManager.GetString("DependOnPreviousCandidaciesLabel", resourceCulture);
            }
        }
        
        public static string FromDateHijriLabel {
            get {
                return ResourceManager.GetString("FromDateHijriLabel", resourceCulture);
            }
        }
        
        public static string FromDateHijriRequired {
            get {
                return ResourceManager.GetString("FromDateHijriRequired", resourceCulture);
            }
        }
        
        public static string FromDateLabel {
            get {
                return ResourceManager.GetString("FromDateLabel", resourceCulture);
            }
        }
        
        public static string FromDateRequired {
            get {
                return ResourceManager.GetString("FromDateRequired", resourceCulture);
            }
        }
        
        public static string MaxCountCandidatesForSectionLabel {
            get {
                return ResourceManager.GetString("MaxCountCandidatesForSectionLabel", resourceCulture);
            }
        }
        
        public static string MaxCountCandidatesForSectionRequired {
            get {
                return ResourceManager.GetString("MaxCountCandidatesForSectionRequired", resourceCulture);
            }
        }
        
        public static string MinMaxCountCandidatesForSectionRange {
            get {
                return ResourceManager.GetString("MinMaxCountCandidatesForSectionRange", resourceCulture);
            }
        }
        
        public static string MonthsLabel {
            get {
                return ResourceManager.GetString("MonthsLabel", resourceCulture);
            }
        }
        
        public static string MonthsNotBetweenFromDateAndEndDate {
            get {
                return ResourceManager.GetString("MonthsNotBetweenFromDateAndEndDate", resourceCulture);
            }
        }
        
        public static string MonthsRequired {
            get {
                return ResourceManager.GetString("MonthsRequired", resourceCulture);
            }
        }
        
        public static string MsgCandidacySetup {
            get {
                return ResourceManager.GetString("MsgCandidacySetup", resourceCulture);
            }
        }
        
        public static string MsgYearShouldBeEqualYearEndOfDate {
            get {
                return ResourceManager.GetString("MsgYearShouldBeEqualYearEndOfDate", resourceCulture);
            }
        }
        
        public static string MsgYearShouldBeLethThanOrEqualYearEndOfDate {
            get {
                return ResourceManager.GetString("MsgYearShouldBeLethThanOrEqualYearEndOfDate", resourceCulture);
            }
        }
        
        public static string ToDateGreaterThanFromDate {
            get {
                return ResourceManager.GetString("ToDateGreaterThanFromDate", resourceCulture);
            }
        }
        
        public static string ToDateHijriLabel {
            get {
                return ResourceManager.GetString("ToDateHijriLabel", resourceCulture);
            }
        }
        
        public static string ToDateHijriRequired {
            get {
                return ResourceManager.GetString("ToDateHijriRequired", resourceCulture);
            }
        }
        
        public static string ToDateLabel {
            get {
                return ResourceManager.GetString("ToDateLabel", resourceCulture);
            }
        }
        
        public static string ToDateRequired {
            get {
                return ResourceManager.GetString("ToDateRequired", resourceCulture);
            }
        }
        
        public static string YearLabel {
            get {
                return ResourceManager.GetString("YearLabel", resourceCulture);
            }
        }
    }
}
