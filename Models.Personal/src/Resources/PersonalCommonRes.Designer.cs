namespace Models.Personal.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PersonalCommonRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PersonalCommonRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Personal.Resources.PersonalCommonRes", typeof(PersonalCommonRes).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to إضافة بدل مواصلات.
        /// </summary>
        public static string AddtransportationAllowanceLabel {
            get {
                return ResourceManager.GetString("AddtransportationAllowanceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to الكل.
        /// </summary>
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to المبلغ 1 مطلوب.
        /// </summary>
        public static string Amount1Required {
            get {
                return ResourceManager.GetString("Amount1Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to المبلغ 2 مطلوب.
        /// </summary>
        public static string Amount2Required {
            get {
                return ResourceManager.GetString("Amount2Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to المبلغ 3 مطلوب.
        /// </summary>
        public static string Amount3Required {
            get {
                return ResourceManager.GetString("Amount3Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to المبلغ 4 مطلوب.
        /// </summary>
        public static string Amount4Required {
            get {
                return ResourceManager.GetString("Amount4Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عدد الحروف تتجاوز 100 حرف.
        /// </summary>
        public static string Arabic_NameExceededMaxLength {
            get {
                return ResourceManager.GetString("Arabic_NameExceededMaxLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to عدد الحروف تتجاوز 250 حرف.
        /// </summary>
        public static string Arabic_NameExceededMaxLength250 {
            get {
                return ResourceManager.GetString("Arabic_NameExceededMaxLength250", resourceCulture);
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
        
        public static string ArabicNameExceededMaxLength1000 {
            get {
                return ResourceManager.GetString("ArabicNameExceededMaxLength1000", resourceCulture);
            }
        }
        
        public static string ArabicNameExceededMaxLength150 {
            get {
                return ResourceManager.GetString("ArabicNameExceededMaxLength150", resourceCulture);
            }
        }
        
        public static string CentralCodeLabel {
            get {
                return ResourceManager.GetString("CentralCodeLabel", resourceCulture);
            }
        }
        
        public static string CityCodeLabel {
            get {
                return ResourceManager.GetString("CityCodeLabel", resourceCulture);
            }
        }
        
        public static string ClosedLabel {
            get {
                return ResourceManager.GetString("ClosedLabel", resourceCulture);
            }
        }
        
        public static string ClosingLabel {
            get {
                return ResourceManager.GetString("ClosingLabel", resourceCulture);
            }
        }
        
        public static string CommentLabel {
            get {
                return ResourceManager.GetString("CommentLabel", resourceCulture);
            }
        }
        
        public static string ContractCodeLabel {
            get {
                return ResourceManager.GetString("ContractCodeLabel", resourceCulture);
            }
        }
        
        public static string ContractGroupLabel {
            get {
                return ResourceManager.GetString("ContractGroupLabel", resourceCulture);
            }
        }
        
        public static string CountryArabicNameLabel {
            get {
                return ResourceManager.GetString("CountryArabicNameLabel", resourceCulture);
            }
        }
        
        public static string CountryNameLabel {
            get {
                return ResourceManager.GetString("CountryNameLabel", resourceCulture);
            }
        }
        
        public static string DateRequired {
            get {
                return ResourceManager.GetString("DateRequired", resourceCulture);
            }
        }
        
        public static string DayDateLabel {
            get {
                return ResourceManager.GetString("DayDateLabel", resourceCulture);
            }
        }
        
        public static string DropDayoffLabel {
            get {
                return ResourceManager.GetString("DropDayoffLabel", resourceCulture);
            }
        }
        
        public static string DropHolidaysLabel {
            get {
                return ResourceManager.GetString("DropHolidaysLabel", resourceCulture);
            }
        }
        
        public static string EducationTypeRequired {
            get {
                return ResourceManager.GetString("EducationTypeRequired", resourceCulture);
            }
        }
        
        public static string EmployeeisrequiredMsg {
            get {
                return ResourceManager.GetString("EmployeeisrequiredMsg", resourceCulture);
            }
        }
        
        public static string EmployeeNameLabel {
            get {
                return ResourceManager.GetString("EmployeeNameLabel", resourceCulture);
            }
        }
        
        public static string EmployeeTransfer {
            get {
                return ResourceManager.GetString("EmployeeTransfer", resourceCulture);
            }
        }
        
        public static string ExpiredurationbydayLabel {
            get {
                return ResourceManager.GetString("ExpiredurationbydayLabel", resourceCulture);
            }
        }
        
        public static string ExpiredurationbyMonthLabel {
            get {
                return ResourceManager.GetString("ExpiredurationbyMonthLabel", resourceCulture);
            }
        }
        
        public static string FixedtermLabel {
            get {
                return ResourceManager.GetString("FixedtermLabel", resourceCulture);
            }
        }
        
        public static string FormOrToLabel {
            get {
                return ResourceManager.GetString("FormOrToLabel", resourceCulture);
            }
        }
        
        public static string HealthIDTypeLabel {
            get {
                return ResourceManager.GetString("HealthIDTypeLabel", resourceCulture);
            }
        }
        
        public static string HiringDateLabel {
            get {
                return ResourceManager.GetString("HiringDateLabel", resourceCulture);
            }
        }
        
        public static string InsurableB {
            get {
                return ResourceManager.GetString("InsurableB", resourceCulture);
            }
        }
        
        public static string InsurableEmpty {
            get {
                return ResourceManager.GetString("InsurableEmpty", resourceCulture);
            }
        }
        
        public static string InsurableN {
            get {
                return ResourceManager.GetString("InsurableN", resourceCulture);
            }
        }
        
        public static string InsurableV {
            get {
                return ResourceManager.GetString("InsurableV", resourceCulture);
            }
        }
        
        public static string InsurerNumberLabel {
            get {
                return ResourceManager.GetString("InsurerNumberLabel", resourceCulture);
            }
        }
        
        public static string InsurerNumberRequired {
            get {
                return ResourceManager.GetString("InsurerNumberRequired", resourceCulture);
            }
        }
        
        public static string IsClosedLabel {
            get {
                return ResourceManager.GetString("IsClosedLabel", resourceCulture);
            }
        }
        
        public static string LabelAddTypeFamilyHealthInsurance {
            get {
                return ResourceManager.GetString("LabelAddTypeFamilyHealthInsurance", resourceCulture);
            }
        }
        
        public static string LabelBalanceCalculateType {
            get {
                return ResourceManager.GetString("LabelBalanceCalculateType", resourceCulture);
            }
        }
        
        public static string labelBrother {
            get {
                return ResourceManager.GetString("labelBrother", resourceCulture);
            }
        }
        
        public static string LabelBusDirection {
            get {
                return ResourceManager.GetString("LabelBusDirection", resourceCulture);
            }
        }
        
        public static string LabelCalculatedAccordingToSpecifiRules {
            get {
                return ResourceManager.GetString("LabelCalculatedAccordingToSpecifiRules", resourceCulture);
            }
        }
        
        public static string LabelCreateBalance {
            get {
                return ResourceManager.GetString("LabelCreateBalance", resourceCulture);
            }
        }
        
        public static string labelDaughter {
            get {
                return ResourceManager.GetString("labelDaughter", resourceCulture);
            }
        }
        
        public static string LabelDefaultAmount {
            get {
                return ResourceManager.GetString("LabelDefaultAmount", resourceCulture);
            }
        }
        
        public static string LabelDefaultBalancePerYear {
            get {
                return ResourceManager.GetString("LabelDefaultBalancePerYear", resourceCulture);
            }
        }
        
        public static string LabelEducationType {
            get {
                return ResourceManager.GetString("LabelEducationType", resourceCulture);
            }
        }
        
        public static string labelEmployee {
            get {
                return ResourceManager.GetString("labelEmployee", resourceCulture);
            }
        }
        
        public static string LabelForFemaleOnly {
            get {
                return ResourceManager.GetString("LabelForFemaleOnly", resourceCulture);
            }
        }
        
        public static string LabelForMarriedOnly {
            get {
                return ResourceManager.GetString("LabelForMarriedOnly", resourceCulture);
            }
        }
        
        public static string LabelHealthInsuranceTypeFamily {
            get {
                return ResourceManager.GetString("LabelHealthInsuranceTypeFamily", resourceCulture);
            }
        }
        
        public static string LabelInsuranceAmount {
            get {
                return ResourceManager.GetString("LabelInsuranceAmount", resourceCulture);
            }
        }
        
        public static string LabelMainGrade {
            get {
                return ResourceManager.GetString("LabelMainGrade", resourceCulture);
            }
        }
        
        public static string LabelOnceOnly {
            get {
                return ResourceManager.GetString("LabelOnceOnly", resourceCulture);
            }
        }
        
        public static string LabeloutofBus_System {
            get {
                return ResourceManager.GetString("LabeloutofBus System", resourceCulture);
            }
        }
        
        public static string LabelOverAgeInsuranceAmount {
            get {
                return ResourceManager.GetString("LabelOverAgeInsuranceAmount", resourceCulture);
            }
        }
        
        public static string LabelOverAgeInsuranceValueMustGreater {
            get {
                return ResourceManager.GetString("LabelOverAgeInsuranceValueMustGreater", resourceCulture);
            }
        }
        
        public static string LabelSocialIncrease {
            get {
                return ResourceManager.GetString("LabelSocialIncrease", resourceCulture);
            }
        }
        
        public static string labelSon {
            get {
                return ResourceManager.GetString("labelSon", resourceCulture);
            }
        }
        
        public static string LabelTheInsuranceValueMustGreaterThan {
            get {
                return ResourceManager.GetString("LabelTheInsuranceValueMustGreaterThan", resourceCulture);
            }
        }
        
        public static string LabelTransportationAllowance {
            get {
                return ResourceManager.GetString("LabelTransportationAllowance", resourceCulture);
            }
        }
        
        public static string LabelTypesFamily {
            get {
                return ResourceManager.GetString("LabelTypesFamily", resourceCulture);
            }
        }
        
        public static string LabelUnlimited {
            get {
                return ResourceManager.GetString("LabelUnlimited", resourceCulture);
            }
        }
        
        public static string labelWife {
            get {
                return ResourceManager.GetString("labelWife", resourceCulture);
            }
        }
        
        public static string LabelWithFirstCreateOnly {
            get {
                return ResourceManager.GetString("LabelWithFirstCreateOnly", resourceCulture);
            }
        }
        
        public static string LevelLabel {
            get {
                return ResourceManager.GetString("LevelLabel", resourceCulture);
            }
        }
        
        public static string LocationLabel {
            get {
                return ResourceManager.GetString("LocationLabel", resourceCulture);
            }
        }
        
        public static string ManualExpireDateLabel {
            get {
                return ResourceManager.GetString("ManualExpireDateLabel", resourceCulture);
            }
        }
        
        public static string MedicalInsurancePeriodLabel {
            get {
                return ResourceManager.GetString("MedicalInsurancePeriodLabel", resourceCulture);
            }
        }
        
        public static string MinTransportationAllowance {
            get {
                return ResourceManager.GetString("MinTransportationAllowance", resourceCulture);
            }
        }
        
        public static string MsgFormOrToGreaterThanZero {
            get {
                return ResourceManager.GetString("MsgFormOrToGreaterThanZero", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength {
            get {
                return ResourceManager.GetString("NameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength1000 {
            get {
                return ResourceManager.GetString("NameExceededMaxLength1000", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength150 {
            get {
                return ResourceManager.GetString("NameExceededMaxLength150", resourceCulture);
            }
        }
        
        public static string NameExceededMaxLength250 {
            get {
                return ResourceManager.GetString("NameExceededMaxLength250", resourceCulture);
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
        
        public static string OnlyForReligionLabel {
            get {
                return ResourceManager.GetString("OnlyForReligionLabel", resourceCulture);
            }
        }
        
        public static string PayWayLabel {
            get {
                return ResourceManager.GetString("PayWayLabel", resourceCulture);
            }
        }
        
        public static string PermEarlyLeaveTotalMinutesLabel {
            get {
                return ResourceManager.GetString("PermEarlyLeaveTotalMinutesLabel", resourceCulture);
            }
        }
        
        public static string PermLateComeTotalMinutesLabel {
            get {
                return ResourceManager.GetString("PermLateComeTotalMinutesLabel", resourceCulture);
            }
        }
        
        public static string PositionLabel {
            get {
                return ResourceManager.GetString("PositionLabel", resourceCulture);
            }
        }
        
        public static string ProbationdurationbydayLabel {
            get {
                return ResourceManager.GetString("ProbationdurationbydayLabel", resourceCulture);
            }
        }
        
        public static string ProbationdurationbyMonthLabel {
            get {
                return ResourceManager.GetString("ProbationdurationbyMonthLabel", resourceCulture);
            }
        }
        
        public static string PromotionReasonsLabel {
            get {
                return ResourceManager.GetString("PromotionReasonsLabel", resourceCulture);
            }
        }
        
        public static string PromotionRequest {
            get {
                return ResourceManager.GetString("PromotionRequest", resourceCulture);
            }
        }
        
        public static string relatedRequest {
            get {
                return ResourceManager.GetString("relatedRequest", resourceCulture);
            }
        }
        
        public static string RelatedRequestRequired {
            get {
                return ResourceManager.GetString("RelatedRequestRequired", resourceCulture);
            }
        }
        
        public static string RemainingLabel {
            get {
                return ResourceManager.GetString("RemainingLabel", resourceCulture);
            }
        }
        
        public static string SelectOtherHealthInsuranceTypeFamilyMsg {
            get {
                return ResourceManager.GetString("SelectOtherHealthInsuranceTypeFamilyMsg", resourceCulture);
            }
        }
        
        public static string SerialLabel {
            get {
                return ResourceManager.GetString("SerialLabel", resourceCulture);
            }
        }
        
        public static string SerialRequiredLabel {
            get {
                return ResourceManager.GetString("SerialRequiredLabel", resourceCulture);
            }
        }
        
        public static string ThisLevelExistsTransportationAllowanceMsg {
            get {
                return ResourceManager.GetString("ThisLevelExistsTransportationAllowanceMsg", resourceCulture);
            }
        }
        
        public static string TotalVacationHoursLabel {
            get {
                return ResourceManager.GetString("TotalVacationHoursLabel", resourceCulture);
            }
        }
        
        public static string TotalWorkingHoursLabel {
            get {
                return ResourceManager.GetString("TotalWorkingHoursLabel", resourceCulture);
            }
        }
        
        public static string YearLabel {
            get {
                return ResourceManager.GetString("YearLabel", resourceCulture);
            }
        }
    }
}
