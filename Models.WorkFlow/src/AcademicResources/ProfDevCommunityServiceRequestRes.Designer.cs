namespace Models.WorkFlow.AcademicResources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ProfDevCommunityServiceRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProfDevCommunityServiceRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.AcademicResources.ProfDevCommunityServiceRequestRes", typeof(ProfDevCommunityServiceRequestRes).Assembly);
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
        
        public static string AbstractLabel {
            get {
                return ResourceManager.GetString("AbstractLabel", resourceCulture);
            }
        }
        
        public static string AbstractRequired {
            get {
                return ResourceManager.GetString("AbstractRequired", resourceCulture);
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
        
        public static string FacultyAllocatedWorkHoursLabel {
            get {
                return ResourceManager.GetString("FacultyAllocatedWorkHoursLabel", resourceCulture);
            }
        }
        
        public static string FacultyAllocatedWorkHoursRequired {
            get {
                return ResourceManager.GetString("FacultyAllocatedWorkHoursRequired", resourceCulture);
            }
        }
        
        public static string FacultyAnnualCompensationLabel {
            get {
                return ResourceManager.GetString("FacultyAnnualCompensationLabel", resourceCulture);
            }
        }
        
        public static string FacultyAnnualCompensationRequired {
            get {
                return ResourceManager.GetString("FacultyAnnualCompensationRequired", resourceCulture);
            }
        }
        
        public static string InternalBeneficiariesCountLabel {
            get {
                return ResourceManager.GetString("InternalBeneficiariesCountLabel", resourceCulture);
            }
        }
        
        public static string InternalBeneficiariesCountRequired {
            get {
                return ResourceManager.GetString("InternalBeneficiariesCountRequired", resourceCulture);
            }
        }
        
        public static string InternationalExternalIndidvidualBeneficiariesCountLabel {
            get {
                return ResourceManager.GetString("InternationalExternalIndidvidualBeneficiariesCountLabel", resourceCulture);
            }
        }
        
        public static string InternationalExternalIndidvidualBeneficiariesCountRequired {
            get {
                return ResourceManager.GetString("InternationalExternalIndidvidualBeneficiariesCountRequired", resourceCulture);
            }
        }
        
        public static string IsTargetGovernmentalBodiesLabel {
            get {
                return ResourceManager.GetString("IsTargetGovernmentalBodiesLabel", resourceCulture);
            }
        }
        
        public static string IsTargetIdustryAndBusinessLabel {
            get {
                return ResourceManager.GetString("IsTargetIdustryAndBusinessLabel", resourceCulture);
            }
        }
        
        public static string IsTargetIndividualsLabel {
            get {
                return ResourceManager.GetString("IsTargetIndividualsLabel", resourceCulture);
            }
        }
        
        public static string IsTargetLocalCommunityLabel {
            get {
                return ResourceManager.GetString("IsTargetLocalCommunityLabel", resourceCulture);
            }
        }
        
        public static string IsTargetNationalSocietyLabel {
            get {
                return ResourceManager.GetString("IsTargetNationalSocietyLabel", resourceCulture);
            }
        }
        
        public static string IsTargetSMELabel {
            get {
                return ResourceManager.GetString("IsTargetSMELabel", resourceCulture);
            }
        }
        
        public static string NationalExternalIndidvidualBeneficiariesCountLabel {
            get {
                return ResourceManager.GetString("NationalExternalIndidvidualBeneficiariesCountLabel", resourceCulture);
            }
        }
        
        public static string NationalExternalIndidvidualBeneficiariesCountRequired {
            get {
                return ResourceManager.GetString("NationalExternalIndidvidualBeneficiariesCountRequired", resourceCulture);
            }
        }
        
        public static string NUBudgetShareLabel {
            get {
                return ResourceManager.GetString("NUBudgetShareLabel", resourceCulture);
            }
        }
        
        public static string NUBudgetShareRequired {
            get {
                return ResourceManager.GetString("NUBudgetShareRequired", resourceCulture);
            }
        }
        
        public static string NURoleLabel {
            get {
                return ResourceManager.GetString("NURoleLabel", resourceCulture);
            }
        }
        
        public static string NURoleRequired {
            get {
                return ResourceManager.GetString("NURoleRequired", resourceCulture);
            }
        }
        
        public static string PartnerArLabel {
            get {
                return ResourceManager.GetString("PartnerArLabel", resourceCulture);
            }
        }
        
        public static string PartnerCodeLabel {
            get {
                return ResourceManager.GetString("PartnerCodeLabel", resourceCulture);
            }
        }
        
        public static string PartnerCodeRequired {
            get {
                return ResourceManager.GetString("PartnerCodeRequired", resourceCulture);
            }
        }
        
        public static string PartnerEnLabel {
            get {
                return ResourceManager.GetString("PartnerEnLabel", resourceCulture);
            }
        }
        
        public static string PartnerTitleLabel {
            get {
                return ResourceManager.GetString("PartnerTitleLabel", resourceCulture);
            }
        }
        
        public static string PartnerTitleLabelRequired {
            get {
                return ResourceManager.GetString("PartnerTitleLabelRequired", resourceCulture);
            }
        }
        
        public static string PersonelRoleCodeLabel {
            get {
                return ResourceManager.GetString("PersonelRoleCodeLabel", resourceCulture);
            }
        }
        
        public static string PersonelRoleCodeRequired {
            get {
                return ResourceManager.GetString("PersonelRoleCodeRequired", resourceCulture);
            }
        }
        
        public static string ProfDevCommunityServiceRequestLabel {
            get {
                return ResourceManager.GetString("ProfDevCommunityServiceRequestLabel", resourceCulture);
            }
        }
        
        public static string RelevanceTypeLabel {
            get {
                return ResourceManager.GetString("RelevanceTypeLabel", resourceCulture);
            }
        }
        
        public static string ServiceTitleLabel {
            get {
                return ResourceManager.GetString("ServiceTitleLabel", resourceCulture);
            }
        }
        
        public static string ServiceTitleRequired {
            get {
                return ResourceManager.GetString("ServiceTitleRequired", resourceCulture);
            }
        }
        
        public static string ServiceTypeArLabel {
            get {
                return ResourceManager.GetString("ServiceTypeArLabel", resourceCulture);
            }
        }
        
        public static string ServiceTypeCodeLabel {
            get {
                return ResourceManager.GetString("ServiceTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string ServiceTypeCodeRequired {
            get {
                return ResourceManager.GetString("ServiceTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string ServiceTypeEnLabel {
            get {
                return ResourceManager.GetString("ServiceTypeEnLabel", resourceCulture);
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
        
        public static string StatusCodeLabel {
            get {
                return ResourceManager.GetString("StatusCodeLabel", resourceCulture);
            }
        }
        
        public static string StatusCodeRequired {
            get {
                return ResourceManager.GetString("StatusCodeRequired", resourceCulture);
            }
        }
        
        public static string TagetedDeliverablesLabel {
            get {
                return ResourceManager.GetString("TagetedDeliverablesLabel", resourceCulture);
            }
        }
        
        public static string TagetedDeliverablesRequired {
            get {
                return ResourceManager.GetString("TagetedDeliverablesRequired", resourceCulture);
            }
        }
        
        public static string TotalBudgetLabel {
            get {
                return ResourceManager.GetString("TotalBudgetLabel", resourceCulture);
            }
        }
        
        public static string TotalBudgetRequired {
            get {
                return ResourceManager.GetString("TotalBudgetRequired", resourceCulture);
            }
        }
        
        public static string UploadSampleOutcomesLabel {
            get {
                return ResourceManager.GetString("UploadSampleOutcomesLabel", resourceCulture);
            }
        }
        
        public static string UploadSampleOutcomesRequired {
            get {
                return ResourceManager.GetString("UploadSampleOutcomesRequired", resourceCulture);
            }
        }
    }
}
