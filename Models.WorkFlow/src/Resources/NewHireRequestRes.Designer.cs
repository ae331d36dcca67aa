namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class NewHireRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NewHireRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.NewHireRequestRes", typeof(NewHireRequestRes).Assembly);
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
        
        public static string AccountNoLabel {
            get {
                return ResourceManager.GetString("AccountNoLabel", resourceCulture);
            }
        }
        
        public static string AddressCityCodeLabel {
            get {
                return ResourceManager.GetString("AddressCityCodeLabel", resourceCulture);
            }
        }
        
        public static string AdultCountlabel {
            get {
                return ResourceManager.GetString("AdultCountlabel", resourceCulture);
            }
        }
        
        public static string AirTicketForEveryYearlabel {
            get {
                return ResourceManager.GetString("AirTicketForEveryYearlabel", resourceCulture);
            }
        }
        
        public static string AmountLabel {
            get {
                return ResourceManager.GetString("AmountLabel", resourceCulture);
            }
        }
        
        public static string AmountRange {
            get {
                return ResourceManager.GetString("AmountRange", resourceCulture);
            }
        }
        
        public static string AmountRequired {
            get {
                return ResourceManager.GetString("AmountRequired", resourceCulture);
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
        
        public static string BandCurrencyLabel {
            get {
                return ResourceManager.GetString("BandCurrencyLabel", resourceCulture);
            }
        }
        
        public static string BandCurrencyRequired {
            get {
                return ResourceManager.GetString("BandCurrencyRequired", resourceCulture);
            }
        }
        
        public static string BandLabel {
            get {
                return ResourceManager.GetString("BandLabel", resourceCulture);
            }
        }
        
        public static string BandRequired {
            get {
                return ResourceManager.GetString("BandRequired", resourceCulture);
            }
        }
        
        public static string BankCodeLabel {
            get {
                return ResourceManager.GetString("BankCodeLabel", resourceCulture);
            }
        }
        
        public static string BankIBanNumberLabel {
            get {
                return ResourceManager.GetString("BankIBanNumberLabel", resourceCulture);
            }
        }
        
        public static string BasicMaxLimitRequired {
            get {
                return ResourceManager.GetString("BasicMaxLimitRequired", resourceCulture);
            }
        }
        
        public static string BirthCityLabel {
            get {
                return ResourceManager.GetString("BirthCityLabel", resourceCulture);
            }
        }
        
        public static string BirthDateHijriRequired {
            get {
                return ResourceManager.GetString("BirthDateHijriRequired", resourceCulture);
            }
        }
        
        public static string BirthDateLabel {
            get {
                return ResourceManager.GetString("BirthDateLabel", resourceCulture);
            }
        }
        
        public static string BirthDateRange {
            get {
                return ResourceManager.GetString("BirthDateRange", resourceCulture);
            }
        }
        
        public static string BirthDateRequired {
            get {
                return ResourceManager.GetString("BirthDateRequired", resourceCulture);
            }
        }
        
        public static string BirthDestinationARLabel {
            get {
                return ResourceManager.GetString("BirthDestinationARLabel", resourceCulture);
            }
        }
        
        public static string BirthDestinationENLabel {
            get {
                return ResourceManager.GetString("BirthDestinationENLabel", resourceCulture);
            }
        }
        
        public static string BuildingNoLabel {
            get {
                return ResourceManager.GetString("BuildingNoLabel", resourceCulture);
            }
        }
        
        public static string CardNumberLabel {
            get {
                return ResourceManager.GetString("CardNumberLabel", resourceCulture);
            }
        }
        
        public static string CertificationNumberLabel {
            get {
                return ResourceManager.GetString("CertificationNumberLabel", resourceCulture);
            }
        }
        
        public static string CertificationNumberRequired {
            get {
                return ResourceManager.GetString("CertificationNumberRequired", resourceCulture);
            }
        }
        
        public static string ChildCountlabel {
            get {
                return ResourceManager.GetString("ChildCountlabel", resourceCulture);
            }
        }
        
        public static string CityCodeLabel {
            get {
                return ResourceManager.GetString("CityCodeLabel", resourceCulture);
            }
        }
        
        public static string ClassTypelabel {
            get {
                return ResourceManager.GetString("ClassTypelabel", resourceCulture);
            }
        }
        
        public static string CommentLabel {
            get {
                return ResourceManager.GetString("CommentLabel", resourceCulture);
            }
        }
        
        public static string CompanyBasicRequired {
            get {
                return ResourceManager.GetString("CompanyBasicRequired", resourceCulture);
            }
        }
        
        public static string CompanyTotalRequired {
            get {
                return ResourceManager.GetString("CompanyTotalRequired", resourceCulture);
            }
        }
        
        public static string CompanyVariableRequired {
            get {
                return ResourceManager.GetString("CompanyVariableRequired", resourceCulture);
            }
        }
        
        public static string ContractDateHijriRequired {
            get {
                return ResourceManager.GetString("ContractDateHijriRequired", resourceCulture);
            }
        }
        
        public static string ContractDateLabel {
            get {
                return ResourceManager.GetString("ContractDateLabel", resourceCulture);
            }
        }
        
        public static string ContractDateRequired {
            get {
                return ResourceManager.GetString("ContractDateRequired", resourceCulture);
            }
        }
        
        public static string ContractEndDateLabel {
            get {
                return ResourceManager.GetString("ContractEndDateLabel", resourceCulture);
            }
        }
        
        public static string ContractLabel {
            get {
                return ResourceManager.GetString("ContractLabel", resourceCulture);
            }
        }
        
        public static string ContractRequired {
            get {
                return ResourceManager.GetString("ContractRequired", resourceCulture);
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
        
        public static string CurrencyLabel {
            get {
                return ResourceManager.GetString("CurrencyLabel", resourceCulture);
            }
        }
        
        public static string CurrencyRequired {
            get {
                return ResourceManager.GetString("CurrencyRequired", resourceCulture);
            }
        }
        
        public static string CurrentAddressArRequired {
            get {
                return ResourceManager.GetString("CurrentAddressArRequired", resourceCulture);
            }
        }
        
        public static string CurrentAddressArlabel {
            get {
                return ResourceManager.GetString("CurrentAddressArlabel", resourceCulture);
            }
        }
        
        public static string CurrentAddressRequired {
            get {
                return ResourceManager.GetString("CurrentAddressRequired", resourceCulture);
            }
        }
        
        public static string CurrentAddresslabel {
            get {
                return ResourceManager.GetString("CurrentAddresslabel", resourceCulture);
            }
        }
        
        public static string DeanNameLabel {
            get {
                return ResourceManager.GetString("DeanNameLabel", resourceCulture);
            }
        }
        
        public static string DepartmentApprovalLabel {
            get {
                return ResourceManager.GetString("DepartmentApprovalLabel", resourceCulture);
            }
        }
        
        public static string DepartmentLabel {
            get {
                return ResourceManager.GetString("DepartmentLabel", resourceCulture);
            }
        }
        
        public static string DestinationAirlineCodelabel {
            get {
                return ResourceManager.GetString("DestinationAirlineCodelabel", resourceCulture);
            }
        }
        
        public static string DirectManagerCodeLabel {
            get {
                return ResourceManager.GetString("DirectManagerCodeLabel", resourceCulture);
            }
        }
        
        public static string DistrictLabel {
            get {
                return ResourceManager.GetString("DistrictLabel", resourceCulture);
            }
        }
        
        public static string DivisionLabel {
            get {
                return ResourceManager.GetString("DivisionLabel", resourceCulture);
            }
        }
        
        public static string DivisionRequired {
            get {
                return ResourceManager.GetString("DivisionRequired", resourceCulture);
            }
        }
        
        public static string DoneBylabel {
            get {
                return ResourceManager.GetString("DoneBylabel", resourceCulture);
            }
        }
        
        public static string EducationAllowanceAmountlabel {
            get {
                return ResourceManager.GetString("EducationAllowanceAmountlabel", resourceCulture);
            }
        }
        
        public static string EmailLabel {
            get {
                return ResourceManager.GetString("EmailLabel", resourceCulture);
            }
        }
        
        public static string EmployeeBasicRequired {
            get {
                return ResourceManager.GetString("EmployeeBasicRequired", resourceCulture);
            }
        }
        
        public static string EmployeeCodeLabel {
            get {
                return ResourceManager.GetString("EmployeeCodeLabel", resourceCulture);
            }
        }
        
        public static string EmployeeCodeRange {
            get {
                return ResourceManager.GetString("EmployeeCodeRange", resourceCulture);
            }
        }
        
        public static string EmployeeCodeRequired {
            get {
                return ResourceManager.GetString("EmployeeCodeRequired", resourceCulture);
            }
        }
        
        public static string EmployeeImageLabel {
            get {
                return ResourceManager.GetString("EmployeeImageLabel", resourceCulture);
            }
        }
        
        public static string EmployeeTotalRequired {
            get {
                return ResourceManager.GetString("EmployeeTotalRequired", resourceCulture);
            }
        }
        
        public static string EmployeeVariableRequired {
            get {
                return ResourceManager.GetString("EmployeeVariableRequired", resourceCulture);
            }
        }
        
        public static string EmploymentStatuslabel {
            get {
                return ResourceManager.GetString("EmploymentStatuslabel", resourceCulture);
            }
        }
        
        public static string EntryDateHijriLabel {
            get {
                return ResourceManager.GetString("EntryDateHijriLabel", resourceCulture);
            }
        }
        
        public static string EntryDateLabel {
            get {
                return ResourceManager.GetString("EntryDateLabel", resourceCulture);
            }
        }
        
        public static string EntryNumberLabel {
            get {
                return ResourceManager.GetString("EntryNumberLabel", resourceCulture);
            }
        }
        
        public static string EntryPortLabel {
            get {
                return ResourceManager.GetString("EntryPortLabel", resourceCulture);
            }
        }
        
        public static string EstablishmentLabel {
            get {
                return ResourceManager.GetString("EstablishmentLabel", resourceCulture);
            }
        }
        
        public static string ExpireDateHijriLabel {
            get {
                return ResourceManager.GetString("ExpireDateHijriLabel", resourceCulture);
            }
        }
        
        public static string ExpireDateLabel {
            get {
                return ResourceManager.GetString("ExpireDateLabel", resourceCulture);
            }
        }
        
        public static string ExtensionNumberLabel {
            get {
                return ResourceManager.GetString("ExtensionNumberLabel", resourceCulture);
            }
        }
        
        public static string FactorLabel {
            get {
                return ResourceManager.GetString("FactorLabel", resourceCulture);
            }
        }
        
        public static string FactorRequired {
            get {
                return ResourceManager.GetString("FactorRequired", resourceCulture);
            }
        }
        
        public static string FacultyNameArLabel {
            get {
                return ResourceManager.GetString("FacultyNameArLabel", resourceCulture);
            }
        }
        
        public static string FacultyNameLabel {
            get {
                return ResourceManager.GetString("FacultyNameLabel", resourceCulture);
            }
        }
        
        public static string ForeignerUserLabel {
            get {
                return ResourceManager.GetString("ForeignerUserLabel", resourceCulture);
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
        
        public static string GenderLabel {
            get {
                return ResourceManager.GetString("GenderLabel", resourceCulture);
            }
        }
        
        public static string GenderRequired {
            get {
                return ResourceManager.GetString("GenderRequired", resourceCulture);
            }
        }
        
        public static string GeneralRequestTypeCategoryLabel {
            get {
                return ResourceManager.GetString("GeneralRequestTypeCategoryLabel", resourceCulture);
            }
        }
        
        public static string GeneralTypeLabel {
            get {
                return ResourceManager.GetString("GeneralTypeLabel", resourceCulture);
            }
        }
        
        public static string GeneralTypeRequired {
            get {
                return ResourceManager.GetString("GeneralTypeRequired", resourceCulture);
            }
        }
        
        public static string HRApprovalCommentLabel {
            get {
                return ResourceManager.GetString("HRApprovalCommentLabel", resourceCulture);
            }
        }
        
        public static string HRApprovalLabel {
            get {
                return ResourceManager.GetString("HRApprovalLabel", resourceCulture);
            }
        }
        
        public static string HRStatusLabel {
            get {
                return ResourceManager.GetString("HRStatusLabel", resourceCulture);
            }
        }
        
        public static string HealthInsuranceTypeCodeLabel {
            get {
                return ResourceManager.GetString("HealthInsuranceTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string HideFromEmployeeLabel {
            get {
                return ResourceManager.GetString("HideFromEmployeeLabel", resourceCulture);
            }
        }
        
        public static string HomeInstitutionLabel {
            get {
                return ResourceManager.GetString("HomeInstitutionLabel", resourceCulture);
            }
        }
        
        public static string HousingAmountlabel {
            get {
                return ResourceManager.GetString("HousingAmountlabel", resourceCulture);
            }
        }
        
        public static string IDAddressRequired {
            get {
                return ResourceManager.GetString("IDAddressRequired", resourceCulture);
            }
        }
        
        public static string IDAddresslabel {
            get {
                return ResourceManager.GetString("IDAddresslabel", resourceCulture);
            }
        }
        
        public static string IDExpireDateLabel {
            get {
                return ResourceManager.GetString("IDExpireDateLabel", resourceCulture);
            }
        }
        
        public static string IDExpireDateRequired {
            get {
                return ResourceManager.GetString("IDExpireDateRequired", resourceCulture);
            }
        }
        
        public static string IDIssueDateLRequired {
            get {
                return ResourceManager.GetString("IDIssueDateLRequired", resourceCulture);
            }
        }
        
        public static string IDIssueDateLabel {
            get {
                return ResourceManager.GetString("IDIssueDateLabel", resourceCulture);
            }
        }
        
        public static string IDNumberLabel {
            get {
                return ResourceManager.GetString("IDNumberLabel", resourceCulture);
            }
        }
        
        public static string IDNumberRequired {
            get {
                return ResourceManager.GetString("IDNumberRequired", resourceCulture);
            }
        }
        
        public static string IdIssueFromARLabe {
            get {
                return ResourceManager.GetString("IdIssueFromARLabe", resourceCulture);
            }
        }
        
        public static string IdIssueFromENLabel {
            get {
                return ResourceManager.GetString("IdIssueFromENLabel", resourceCulture);
            }
        }
        
        public static string InfantCountlabel {
            get {
                return ResourceManager.GetString("InfantCountlabel", resourceCulture);
            }
        }
        
        public static string InsurableLabel {
            get {
                return ResourceManager.GetString("InsurableLabel", resourceCulture);
            }
        }
        
        public static string InsurableRequired {
            get {
                return ResourceManager.GetString("InsurableRequired", resourceCulture);
            }
        }
        
        public static string InsuranceDateLabel {
            get {
                return ResourceManager.GetString("InsuranceDateLabel", resourceCulture);
            }
        }
        
        public static string InsuranceDateRequired {
            get {
                return ResourceManager.GetString("InsuranceDateRequired", resourceCulture);
            }
        }
        
        public static string InsuranceLabel {
            get {
                return ResourceManager.GetString("InsuranceLabel", resourceCulture);
            }
        }
        
        public static string InsuranceNumberExceededMaxLength {
            get {
                return ResourceManager.GetString("InsuranceNumberExceededMaxLength", resourceCulture);
            }
        }
        
        public static string InsuranceNumberLabel {
            get {
                return ResourceManager.GetString("InsuranceNumberLabel", resourceCulture);
            }
        }
        
        public static string InsuranceNumberRequired {
            get {
                return ResourceManager.GetString("InsuranceNumberRequired", resourceCulture);
            }
        }
        
        public static string InsuranceRequired {
            get {
                return ResourceManager.GetString("InsuranceRequired", resourceCulture);
            }
        }
        
        public static string InsurerLabel {
            get {
                return ResourceManager.GetString("InsurerLabel", resourceCulture);
            }
        }
        
        public static string InsurerRequired {
            get {
                return ResourceManager.GetString("InsurerRequired", resourceCulture);
            }
        }
        
        public static string IssueDateHijriLabel {
            get {
                return ResourceManager.GetString("IssueDateHijriLabel", resourceCulture);
            }
        }
        
        public static string IssueDateLabel {
            get {
                return ResourceManager.GetString("IssueDateLabel", resourceCulture);
            }
        }
        
        public static string IssuePlaceLabel {
            get {
                return ResourceManager.GetString("IssuePlaceLabel", resourceCulture);
            }
        }
        
        public static string JoiningDateHijriRequired {
            get {
                return ResourceManager.GetString("JoiningDateHijriRequired", resourceCulture);
            }
        }
        
        public static string JoiningDateLabel {
            get {
                return ResourceManager.GetString("JoiningDateLabel", resourceCulture);
            }
        }
        
        public static string JoiningDateRequired {
            get {
                return ResourceManager.GetString("JoiningDateRequired", resourceCulture);
            }
        }
        
        public static string KeepingCountLabel {
            get {
                return ResourceManager.GetString("KeepingCountLabel", resourceCulture);
            }
        }
        
        public static string KeepingCountRequired {
            get {
                return ResourceManager.GetString("KeepingCountRequired", resourceCulture);
            }
        }
        
        public static string KeepingDeceptionLabel {
            get {
                return ResourceManager.GetString("KeepingDeceptionLabel", resourceCulture);
            }
        }
        
        public static string KeepingLabel {
            get {
                return ResourceManager.GetString("KeepingLabel", resourceCulture);
            }
        }
        
        public static string KeepingValueLabel {
            get {
                return ResourceManager.GetString("KeepingValueLabel", resourceCulture);
            }
        }
        
        public static string LabelIsShowAccordingFinancial {
            get {
                return ResourceManager.GetString("LabelIsShowAccordingFinancial", resourceCulture);
            }
        }
        
        public static string LabelMaximumRequestNumberPerDay {
            get {
                return ResourceManager.GetString("LabelMaximumRequestNumberPerDay", resourceCulture);
            }
        }
        
        public static string LabelMaximumRequestNumberPerMonth {
            get {
                return ResourceManager.GetString("LabelMaximumRequestNumberPerMonth", resourceCulture);
            }
        }
        
        public static string LabelReportName {
            get {
                return ResourceManager.GetString("LabelReportName", resourceCulture);
            }
        }
        
        public static string LabelReportNameExceededMaxLength {
            get {
                return ResourceManager.GetString("LabelReportNameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string LevelLabel {
            get {
                return ResourceManager.GetString("LevelLabel", resourceCulture);
            }
        }
        
        public static string LevelRequired {
            get {
                return ResourceManager.GetString("LevelRequired", resourceCulture);
            }
        }
        
        public static string LocalAmountLabel {
            get {
                return ResourceManager.GetString("LocalAmountLabel", resourceCulture);
            }
        }
        
        public static string LocalAmountNumberingArLabel {
            get {
                return ResourceManager.GetString("LocalAmountNumberingArLabel", resourceCulture);
            }
        }
        
        public static string LocalAmountNumberingEnLabel {
            get {
                return ResourceManager.GetString("LocalAmountNumberingEnLabel", resourceCulture);
            }
        }
        
        public static string LocalAmountRequired {
            get {
                return ResourceManager.GetString("LocalAmountRequired", resourceCulture);
            }
        }
        
        public static string LocationLabel {
            get {
                return ResourceManager.GetString("LocationLabel", resourceCulture);
            }
        }
        
        public static string MaritalLabel {
            get {
                return ResourceManager.GetString("MaritalLabel", resourceCulture);
            }
        }
        
        public static string MaritalRequired {
            get {
                return ResourceManager.GetString("MaritalRequired", resourceCulture);
            }
        }
        
        public static string MilitaryCodeRequired {
            get {
                return ResourceManager.GetString("MilitaryCodeRequired", resourceCulture);
            }
        }
        
        public static string MilitaryDateLabel {
            get {
                return ResourceManager.GetString("MilitaryDateLabel", resourceCulture);
            }
        }
        
        public static string MilitaryExpireDateLabel {
            get {
                return ResourceManager.GetString("MilitaryExpireDateLabel", resourceCulture);
            }
        }
        
        public static string MilitaryLabel {
            get {
                return ResourceManager.GetString("MilitaryLabel", resourceCulture);
            }
        }
        
        public static string MobileLabel {
            get {
                return ResourceManager.GetString("MobileLabel", resourceCulture);
            }
        }
        
        public static string MsgMaximumRequestNumberPerDayRequired {
            get {
                return ResourceManager.GetString("MsgMaximumRequestNumberPerDayRequired", resourceCulture);
            }
        }
        
        public static string MsgMaximumRequestNumberPerMonthRequired {
            get {
                return ResourceManager.GetString("MsgMaximumRequestNumberPerMonthRequired", resourceCulture);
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
        
        public static string NationalityLabel {
            get {
                return ResourceManager.GetString("NationalityLabel", resourceCulture);
            }
        }
        
        public static string NationalityRequired {
            get {
                return ResourceManager.GetString("NationalityRequired", resourceCulture);
            }
        }
        
        public static string NewHireOnboardingLabel {
            get {
                return ResourceManager.GetString("NewHireOnboardingLabel", resourceCulture);
            }
        }
        
        public static string NoEligibleDependentlabel {
            get {
                return ResourceManager.GetString("NoEligibleDependentlabel", resourceCulture);
            }
        }
        
        public static string NumberOfMandateDaysLabel {
            get {
                return ResourceManager.GetString("NumberOfMandateDaysLabel", resourceCulture);
            }
        }
        
        public static string OvertimeEligibilitylabel {
            get {
                return ResourceManager.GetString("OvertimeEligibilitylabel", resourceCulture);
            }
        }
        
        public static string PassportCityLabel {
            get {
                return ResourceManager.GetString("PassportCityLabel", resourceCulture);
            }
        }
        
        public static string PassportExpireDateLabel {
            get {
                return ResourceManager.GetString("PassportExpireDateLabel", resourceCulture);
            }
        }
        
        public static string PassportExpireDateRequired {
            get {
                return ResourceManager.GetString("PassportExpireDateRequired", resourceCulture);
            }
        }
        
        public static string PassportIDTypeLabel {
            get {
                return ResourceManager.GetString("PassportIDTypeLabel", resourceCulture);
            }
        }
        
        public static string PassportIssueDateLabel {
            get {
                return ResourceManager.GetString("PassportIssueDateLabel", resourceCulture);
            }
        }
        
        public static string PassportIssueDateRequired {
            get {
                return ResourceManager.GetString("PassportIssueDateRequired", resourceCulture);
            }
        }
        
        public static string PassportIssueFromARLabel {
            get {
                return ResourceManager.GetString("PassportIssueFromARLabel", resourceCulture);
            }
        }
        
        public static string PassportIssueFromENLabel {
            get {
                return ResourceManager.GetString("PassportIssueFromENLabel", resourceCulture);
            }
        }
        
        public static string PassportNumberLabel {
            get {
                return ResourceManager.GetString("PassportNumberLabel", resourceCulture);
            }
        }
        
        public static string PassportNumberRequired {
            get {
                return ResourceManager.GetString("PassportNumberRequired", resourceCulture);
            }
        }
        
        public static string PoliceStationLabel {
            get {
                return ResourceManager.GetString("PoliceStationLabel", resourceCulture);
            }
        }
        
        public static string PositionLabel {
            get {
                return ResourceManager.GetString("PositionLabel", resourceCulture);
            }
        }
        
        public static string PositionRequired {
            get {
                return ResourceManager.GetString("PositionRequired", resourceCulture);
            }
        }
        
        public static string ProbationEndDateLabel {
            get {
                return ResourceManager.GetString("ProbationEndDateLabel", resourceCulture);
            }
        }
        
        public static string ProjectLabel {
            get {
                return ResourceManager.GetString("ProjectLabel", resourceCulture);
            }
        }
        
        public static string ReferenceChecklabel {
            get {
                return ResourceManager.GetString("ReferenceChecklabel", resourceCulture);
            }
        }
        
        public static string ReferenceStatusCodelabel {
            get {
                return ResourceManager.GetString("ReferenceStatusCodelabel", resourceCulture);
            }
        }
        
        public static string ReligionRequired {
            get {
                return ResourceManager.GetString("ReligionRequired", resourceCulture);
            }
        }
        
        public static string Religionlabel {
            get {
                return ResourceManager.GetString("Religionlabel", resourceCulture);
            }
        }
        
        public static string ResidenceCodeLabel {
            get {
                return ResourceManager.GetString("ResidenceCodeLabel", resourceCulture);
            }
        }
        
        public static string ResidenceExpireDateHijriLabel {
            get {
                return ResourceManager.GetString("ResidenceExpireDateHijriLabel", resourceCulture);
            }
        }
        
        public static string ResidenceExpireDateLabel {
            get {
                return ResourceManager.GetString("ResidenceExpireDateLabel", resourceCulture);
            }
        }
        
        public static string ResidenceIssueDateHijriLabel {
            get {
                return ResourceManager.GetString("ResidenceIssueDateHijriLabel", resourceCulture);
            }
        }
        
        public static string ResidenceIssueDateLabel {
            get {
                return ResourceManager.GetString("ResidenceIssueDateLabel", resourceCulture);
            }
        }
        
        public static string ResidenceJobLabel {
            get {
                return ResourceManager.GetString("ResidenceJobLabel", resourceCulture);
            }
        }
        
        public static string ResidenceNumberLabel {
            get {
                return ResourceManager.GetString("ResidenceNumberLabel", resourceCulture);
            }
        }
        
        public static string ResidenceSourceLabel {
            get {
                return ResourceManager.GetString("ResidenceSourceLabel", resourceCulture);
            }
        }
        
        public static string RoomNoLabel {
            get {
                return ResourceManager.GetString("RoomNoLabel", resourceCulture);
            }
        }
        
        public static string SectionLabel {
            get {
                return ResourceManager.GetString("SectionLabel", resourceCulture);
            }
        }
        
        public static string SecurityLevelLabel {
            get {
                return ResourceManager.GetString("SecurityLevelLabel", resourceCulture);
            }
        }
        
        public static string SecurityLevelRange {
            get {
                return ResourceManager.GetString("SecurityLevelRange", resourceCulture);
            }
        }
        
        public static string StandbyExpireDateLabel {
            get {
                return ResourceManager.GetString("StandbyExpireDateLabel", resourceCulture);
            }
        }
        
        public static string TicketReservationTypelabel {
            get {
                return ResourceManager.GetString("TicketReservationTypelabel", resourceCulture);
            }
        }
        
        public static string TicketTypelabel {
            get {
                return ResourceManager.GetString("TicketTypelabel", resourceCulture);
            }
        }
        
        public static string TotalSalaryLabel {
            get {
                return ResourceManager.GetString("TotalSalaryLabel", resourceCulture);
            }
        }
        
        public static string TotalSalaryLocalLabel {
            get {
                return ResourceManager.GetString("TotalSalaryLocalLabel", resourceCulture);
            }
        }
        
        public static string TotalSalaryLocalRequired {
            get {
                return ResourceManager.GetString("TotalSalaryLocalRequired", resourceCulture);
            }
        }
        
        public static string TotalSalaryRequired {
            get {
                return ResourceManager.GetString("TotalSalaryRequired", resourceCulture);
            }
        }
        
        public static string TrackCodeLabel {
            get {
                return ResourceManager.GetString("TrackCodeLabel", resourceCulture);
            }
        }
        
        public static string TrackCodeRequired {
            get {
                return ResourceManager.GetString("TrackCodeRequired", resourceCulture);
            }
        }
        
        public static string VacationCalcLabel {
            get {
                return ResourceManager.GetString("VacationCalcLabel", resourceCulture);
            }
        }
        
        public static string VacationCalcRequired {
            get {
                return ResourceManager.GetString("VacationCalcRequired", resourceCulture);
            }
        }
        
        public static string VariableMaxLimitRequired {
            get {
                return ResourceManager.GetString("VariableMaxLimitRequired", resourceCulture);
            }
        }
        
        public static string VisaNumberLabel {
            get {
                return ResourceManager.GetString("VisaNumberLabel", resourceCulture);
            }
        }
        
        public static string WorkHeelIssueDateRequired {
            get {
                return ResourceManager.GetString("WorkHeelIssueDateRequired", resourceCulture);
            }
        }
        
        public static string WorkHeelIssueDatelabel {
            get {
                return ResourceManager.GetString("WorkHeelIssueDatelabel", resourceCulture);
            }
        }
        
        public static string WorkHeelIssuePlaceLabel {
            get {
                return ResourceManager.GetString("WorkHeelIssuePlaceLabel", resourceCulture);
            }
        }
        
        public static string WorkHeelIssuePlaceRequired {
            get {
                return ResourceManager.GetString("WorkHeelIssuePlaceRequired", resourceCulture);
            }
        }
        
        public static string WorkHeelResendDateLabel {
            get {
                return ResourceManager.GetString("WorkHeelResendDateLabel", resourceCulture);
            }
        }
        
        public static string WorkHeelResendDateRequired {
            get {
                return ResourceManager.GetString("WorkHeelResendDateRequired", resourceCulture);
            }
        }
        
        public static string WorkStubCardNoLabel {
            get {
                return ResourceManager.GetString("WorkStubCardNoLabel", resourceCulture);
            }
        }
        
        public static string WorkStubCardNoRequired {
            get {
                return ResourceManager.GetString("WorkStubCardNoRequired", resourceCulture);
            }
        }
    }
}
