namespace Models.Common.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SecurityUserRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SecurityUserRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Common.Resources.SecurityUserRes", typeof(SecurityUserRes).Assembly);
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
        
        public static string AllLocationsLabel {
            get {
                return ResourceManager.GetString("AllLocationsLabel", resourceCulture);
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
        
        public static string AttendByMobileLabel {
            get {
                return ResourceManager.GetString("AttendByMobileLabel", resourceCulture);
            }
        }
        
        public static string AttendanceByProjectLabel {
            get {
                return ResourceManager.GetString("AttendanceByProjectLabel", resourceCulture);
            }
        }
        
        public static string BranchRequired {
            get {
                return ResourceManager.GetString("BranchRequired", resourceCulture);
            }
        }
        
        public static string EmailExceededMaxLength {
            get {
                return ResourceManager.GetString("EmailExceededMaxLength", resourceCulture);
            }
        }
        
        public static string EmailLabel {
            get {
                return ResourceManager.GetString("EmailLabel", resourceCulture);
            }
        }
        
        public static string EmployeeLabel {
            get {
                return ResourceManager.GetString("EmployeeLabel", resourceCulture);
            }
        }
        
        public static string IsActiveLabel {
            get {
                return ResourceManager.GetString("IsActiveLabel", resourceCulture);
            }
        }
        
        public static string IsAdminLabel {
            get {
                return ResourceManager.GetString("IsAdminLabel", resourceCulture);
            }
        }
        
        public static string IsGeneralLabel {
            get {
                return ResourceManager.GetString("IsGeneralLabel", resourceCulture);
            }
        }
        
        public static string IsHrLabel {
            get {
                return ResourceManager.GetString("IsHrLabel", resourceCulture);
            }
        }
        
        public static string LangLabel {
            get {
                return ResourceManager.GetString("LangLabel", resourceCulture);
            }
        }
        
        public static string LangRequired {
            get {
                return ResourceManager.GetString("LangRequired", resourceCulture);
            }
        }
        
        public static string MobileSkinLabel {
            get {
                return ResourceManager.GetString("MobileSkinLabel", resourceCulture);
            }
        }
        
        public static string MsgCaptchaCodeInvalid {
            get {
                return ResourceManager.GetString("MsgCaptchaCodeInvalid", resourceCulture);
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
        
        public static string RecieveEmailNotificationLabel {
            get {
                return ResourceManager.GetString("RecieveEmailNotificationLabel", resourceCulture);
            }
        }
        
        public static string RecruitResponsibleInterviewLabel {
            get {
                return ResourceManager.GetString("RecruitResponsibleInterviewLabel", resourceCulture);
            }
        }
        
        public static string SecurityGroupLabel {
            get {
                return ResourceManager.GetString("SecurityGroupLabel", resourceCulture);
            }
        }
        
        public static string SecurityGroupRequired {
            get {
                return ResourceManager.GetString("SecurityGroupRequired", resourceCulture);
            }
        }
        
        public static string SecurityLevelLabel {
            get {
                return ResourceManager.GetString("SecurityLevelLabel", resourceCulture);
            }
        }
        
        public static string SecurityLevelRequired {
            get {
                return ResourceManager.GetString("SecurityLevelRequired", resourceCulture);
            }
        }
        
        public static string UserNameExceededMaxLength {
            get {
                return ResourceManager.GetString("UserNameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string UserNameLabel {
            get {
                return ResourceManager.GetString("UserNameLabel", resourceCulture);
            }
        }
        
        public static string UserNameRequired {
            get {
                return ResourceManager.GetString("UserNameRequired", resourceCulture);
            }
        }
        
        public static string UserTypeLabel {
            get {
                return ResourceManager.GetString("UserTypeLabel", resourceCulture);
            }
        }
        
        public static string UserTypeRequired {
            get {
                return ResourceManager.GetString("UserTypeRequired", resourceCulture);
            }
        }
        
        public static string FailedToSendResetEmail {
            get {
                return ResourceManager.GetString("FailedToSendResetEmail", resourceCulture);
            }
        }
        
        public static string LoggedInPasswordChanged {
            get {
                return ResourceManager.GetString("LoggedInPasswordChanged", resourceCulture);
            }
        }
        
        public static string PasswordNotPreviouslySet {
            get {
                return ResourceManager.GetString("PasswordNotPreviouslySet", resourceCulture);
            }
        }
        
        public static string PasswordSetForAdmin {
            get {
                return ResourceManager.GetString("PasswordSetForAdmin", resourceCulture);
            }
        }
        
        public static string RandomPasswordHasNotBeenSentPreviously {
            get {
                return ResourceManager.GetString("RandomPasswordHasNotBeenSentPreviously", resourceCulture);
            }
        }
    }
}
