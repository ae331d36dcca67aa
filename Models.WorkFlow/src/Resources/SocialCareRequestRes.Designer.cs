namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SocialCareRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SocialCareRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.SocialCareRequestRes", typeof(SocialCareRequestRes).Assembly);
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
        
        public static string CostLabel {
            get {
                return ResourceManager.GetString("CostLabel", resourceCulture);
            }
        }
        
        public static string EndBookingDateLabel {
            get {
                return ResourceManager.GetString("EndBookingDateLabel", resourceCulture);
            }
        }
        
        public static string EndBookingDateRequired {
            get {
                return ResourceManager.GetString("EndBookingDateRequired", resourceCulture);
            }
        }
        
        public static string HotelNameLabel {
            get {
                return ResourceManager.GetString("HotelNameLabel", resourceCulture);
            }
        }
        
        public static string HotelNameRequired {
            get {
                return ResourceManager.GetString("HotelNameRequired", resourceCulture);
            }
        }
        
        public static string IndividualsNumberLabel {
            get {
                return ResourceManager.GetString("IndividualsNumberLabel", resourceCulture);
            }
        }
        
        public static string IndividualsNumberRequired {
            get {
                return ResourceManager.GetString("IndividualsNumberRequired", resourceCulture);
            }
        }
        
        public static string LoanInstallmentsLabel {
            get {
                return ResourceManager.GetString("LoanInstallmentsLabel", resourceCulture);
            }
        }
        
        public static string LoanInstallmentsRequired {
            get {
                return ResourceManager.GetString("LoanInstallmentsRequired", resourceCulture);
            }
        }
        
        public static string RoomTypeLabel {
            get {
                return ResourceManager.GetString("RoomTypeLabel", resourceCulture);
            }
        }
        
        public static string RoomTypeRequired {
            get {
                return ResourceManager.GetString("RoomTypeRequired", resourceCulture);
            }
        }
        
        public static string SocialCareTypeCodeLabel {
            get {
                return ResourceManager.GetString("SocialCareTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string SocialCareTypeCodeRequired {
            get {
                return ResourceManager.GetString("SocialCareTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string SocialCareTypeNameEnglishLabel {
            get {
                return ResourceManager.GetString("SocialCareTypeNameEnglishLabel", resourceCulture);
            }
        }
        
        public static string SocialCareTypeNameLabel {
            get {
                return ResourceManager.GetString("SocialCareTypeNameLabel", resourceCulture);
            }
        }
        
        public static string StartBookingDateLabel {
            get {
                return ResourceManager.GetString("StartBookingDateLabel", resourceCulture);
            }
        }
        
        public static string StartBookingDateRequired {
            get {
                return ResourceManager.GetString("StartBookingDateRequired", resourceCulture);
            }
        }
    }
}
