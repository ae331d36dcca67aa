namespace Models.WorkFlow.AcademicResources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ScientificActivityRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ScientificActivityRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.AcademicResources.ScientificActivityRequestRes", typeof(ScientificActivityRequestRes).Assembly);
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
        
        public static string BeneficiaryNUOrOtherLabel {
            get {
                return ResourceManager.GetString("BeneficiaryNUOrOtherLabel", resourceCulture);
            }
        }
        
        public static string BeneficiaryTitleLabel {
            get {
                return ResourceManager.GetString("BeneficiaryTitleLabel", resourceCulture);
            }
        }
        
        public static string BeneficiaryTitleRequired {
            get {
                return ResourceManager.GetString("BeneficiaryTitleRequired", resourceCulture);
            }
        }
        
        public static string BeneficiaryTypeArLabel {
            get {
                return ResourceManager.GetString("BeneficiaryTypeArLabel", resourceCulture);
            }
        }
        
        public static string BeneficiaryTypeEnLabel {
            get {
                return ResourceManager.GetString("BeneficiaryTypeEnLabel", resourceCulture);
            }
        }
        
        public static string BeneficiaryTypeLabel {
            get {
                return ResourceManager.GetString("BeneficiaryTypeLabel", resourceCulture);
            }
        }
        
        public static string BeneficiaryTypeRequired {
            get {
                return ResourceManager.GetString("BeneficiaryTypeRequired", resourceCulture);
            }
        }
        
        public static string EndDateLabel {
            get {
                return ResourceManager.GetString("EndDateLabel", resourceCulture);
            }
        }
        
        public static string EndDateRequired {
            get {
                return ResourceManager.GetString("EndDateRequired", resourceCulture);
            }
        }
        
        public static string EventLocationTypeArLabel {
            get {
                return ResourceManager.GetString("EventLocationTypeArLabel", resourceCulture);
            }
        }
        
        public static string EventLocationTypeEnLabel {
            get {
                return ResourceManager.GetString("EventLocationTypeEnLabel", resourceCulture);
            }
        }
        
        public static string EventLocationTypeLabel {
            get {
                return ResourceManager.GetString("EventLocationTypeLabel", resourceCulture);
            }
        }
        
        public static string EventLocationTypeRequired {
            get {
                return ResourceManager.GetString("EventLocationTypeRequired", resourceCulture);
            }
        }
        
        public static string EvidenceFilesForDetailsLabel {
            get {
                return ResourceManager.GetString("EvidenceFilesForDetailsLabel", resourceCulture);
            }
        }
        
        public static string EvidenceFilesLabel {
            get {
                return ResourceManager.GetString("EvidenceFilesLabel", resourceCulture);
            }
        }
        
        public static string FinancialCompensationAmountLabel {
            get {
                return ResourceManager.GetString("FinancialCompensationAmountLabel", resourceCulture);
            }
        }
        
        public static string FinancialCompensationAmountRequired {
            get {
                return ResourceManager.GetString("FinancialCompensationAmountRequired", resourceCulture);
            }
        }
        
        public static string FinancialCompensationCurrencyLabel {
            get {
                return ResourceManager.GetString("FinancialCompensationCurrencyLabel", resourceCulture);
            }
        }
        
        public static string FinancialCompensationCurrencyRequired {
            get {
                return ResourceManager.GetString("FinancialCompensationCurrencyRequired", resourceCulture);
            }
        }
        
        public static string InstitutionalRevenueAmountLabel {
            get {
                return ResourceManager.GetString("InstitutionalRevenueAmountLabel", resourceCulture);
            }
        }
        
        public static string InstitutionalRevenueAmountRequired {
            get {
                return ResourceManager.GetString("InstitutionalRevenueAmountRequired", resourceCulture);
            }
        }
        
        public static string InstitutionalRevenueCurrencyCodeLabel {
            get {
                return ResourceManager.GetString("InstitutionalRevenueCurrencyCodeLabel", resourceCulture);
            }
        }
        
        public static string InstitutionalRevenueCurrencyCodeRequired {
            get {
                return ResourceManager.GetString("InstitutionalRevenueCurrencyCodeRequired", resourceCulture);
            }
        }
        
        public static string InstitutionalRevenueCurrencyRequired {
            get {
                return ResourceManager.GetString("InstitutionalRevenueCurrencyRequired", resourceCulture);
            }
        }
        
        public static string IsFinancialCompensationLabel {
            get {
                return ResourceManager.GetString("IsFinancialCompensationLabel", resourceCulture);
            }
        }
        
        public static string IsInstitutionalRevenueLabel {
            get {
                return ResourceManager.GetString("IsInstitutionalRevenueLabel", resourceCulture);
            }
        }
        
        public static string NULabel {
            get {
                return ResourceManager.GetString("NULabel", resourceCulture);
            }
        }
        
        public static string OtherLabel {
            get {
                return ResourceManager.GetString("OtherLabel", resourceCulture);
            }
        }
        
        public static string ScientificActivityRequestLabel {
            get {
                return ResourceManager.GetString("ScientificActivityRequestLabel", resourceCulture);
            }
        }
        
        public static string ScientificActivityTypeArlabel {
            get {
                return ResourceManager.GetString("ScientificActivityTypeArlabel", resourceCulture);
            }
        }
        
        public static string ScientificActivityTypeEnlabel {
            get {
                return ResourceManager.GetString("ScientificActivityTypeEnlabel", resourceCulture);
            }
        }
        
        public static string ScientificActivityTypeLabel {
            get {
                return ResourceManager.GetString("ScientificActivityTypeLabel", resourceCulture);
            }
        }
        
        public static string ScientificActivityTypeRequired {
            get {
                return ResourceManager.GetString("ScientificActivityTypeRequired", resourceCulture);
            }
        }
        
        public static string StartDateLabel {
            get {
                return ResourceManager.GetString("StartDateLabel", resourceCulture);
            }
        }
        
        public static string StartDateRequired {
            get {
                return ResourceManager.GetString("StartDateRequired", resourceCulture);
            }
        }
        
        public static string WorkHoursLabel {
            get {
                return ResourceManager.GetString("WorkHoursLabel", resourceCulture);
            }
        }
        
        public static string WorkHoursRequired {
            get {
                return ResourceManager.GetString("WorkHoursRequired", resourceCulture);
            }
        }
    }
}
