namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FollowRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FollowRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.FollowRequestRes", typeof(FollowRequestRes).Assembly);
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
        
        public static string AdultCostLabel {
            get {
                return ResourceManager.GetString("AdultCostLabel", resourceCulture);
            }
        }
        
        public static string AdultCountLabel {
            get {
                return ResourceManager.GetString("AdultCountLabel", resourceCulture);
            }
        }
        
        public static string AirTicketConsumptionCountLabel {
            get {
                return ResourceManager.GetString("AirTicketConsumptionCountLabel", resourceCulture);
            }
        }
        
        public static string AirTicketNumberLabel {
            get {
                return ResourceManager.GetString("AirTicketNumberLabel", resourceCulture);
            }
        }
        
        public static string AirlineNameLabel {
            get {
                return ResourceManager.GetString("AirlineNameLabel", resourceCulture);
            }
        }
        
        public static string AirlinesCompanyNameLabel {
            get {
                return ResourceManager.GetString("AirlinesCompanyNameLabel", resourceCulture);
            }
        }
        
        public static string ChildCostLabel {
            get {
                return ResourceManager.GetString("ChildCostLabel", resourceCulture);
            }
        }
        
        public static string ChildCountLabel {
            get {
                return ResourceManager.GetString("ChildCountLabel", resourceCulture);
            }
        }
        
        public static string ConsumptionDateLabel {
            get {
                return ResourceManager.GetString("ConsumptionDateLabel", resourceCulture);
            }
        }
        
        public static string DuesTypeDescriptionLabel {
            get {
                return ResourceManager.GetString("DuesTypeDescriptionLabel", resourceCulture);
            }
        }
        
        public static string DuesTypeNameLabel {
            get {
                return ResourceManager.GetString("DuesTypeNameLabel", resourceCulture);
            }
        }
        
        public static string FinalAmountLabel {
            get {
                return ResourceManager.GetString("FinalAmountLabel", resourceCulture);
            }
        }
        
        public static string FormPeriodDateLabel {
            get {
                return ResourceManager.GetString("FormPeriodDateLabel", resourceCulture);
            }
        }
        
        public static string InfantCostLabel {
            get {
                return ResourceManager.GetString("InfantCostLabel", resourceCulture);
            }
        }
        
        public static string InfantCountLabel {
            get {
                return ResourceManager.GetString("InfantCountLabel", resourceCulture);
            }
        }
        
        public static string LiquidationDateLabel {
            get {
                return ResourceManager.GetString("LiquidationDateLabel", resourceCulture);
            }
        }
        
        public static string ReturnDateLabel {
            get {
                return ResourceManager.GetString("ReturnDateLabel", resourceCulture);
            }
        }
        
        public static string ToPeriodDateLabel {
            get {
                return ResourceManager.GetString("ToPeriodDateLabel", resourceCulture);
            }
        }
        
        public static string TotalCosetLabel {
            get {
                return ResourceManager.GetString("TotalCosetLabel", resourceCulture);
            }
        }
        
        public static string VacFormPeriodDateLabel {
            get {
                return ResourceManager.GetString("VacFormPeriodDateLabel", resourceCulture);
            }
        }
        
        public static string VacToPeriodDateLabel {
            get {
                return ResourceManager.GetString("VacToPeriodDateLabel", resourceCulture);
            }
        }
        
        public static string VisaInOutDaysLabel {
            get {
                return ResourceManager.GetString("VisaInOutDaysLabel", resourceCulture);
            }
        }
        
        public static string VisaInOutEndDateLabel {
            get {
                return ResourceManager.GetString("VisaInOutEndDateLabel", resourceCulture);
            }
        }
        
        public static string VisaInOutNumberLabel {
            get {
                return ResourceManager.GetString("VisaInOutNumberLabel", resourceCulture);
            }
        }
        
        public static string VisaInOutissueDateLabel {
            get {
                return ResourceManager.GetString("VisaInOutissueDateLabel", resourceCulture);
            }
        }
        
        public static string VisaStatusNameLabel {
            get {
                return ResourceManager.GetString("VisaStatusNameLabel", resourceCulture);
            }
        }
        
        public static string VisaTypeNameLabel {
            get {
                return ResourceManager.GetString("VisaTypeNameLabel", resourceCulture);
            }
        }
    }
}
