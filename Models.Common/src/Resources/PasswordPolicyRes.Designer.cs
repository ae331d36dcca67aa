namespace Models.Common.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PasswordPolicyRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PasswordPolicyRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Common.Resources.PasswordPolicyRes", typeof(PasswordPolicyRes).Assembly);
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
        
        public static string CheckBirthDateWhenChangeDefualtPasswordLabel {
            get {
                return ResourceManager.GetString("CheckBirthDateWhenChangeDefualtPasswordLabel", resourceCulture);
            }
        }
        
        public static string CheckHiringDateWhenChangeDefualtPasswordLabel {
            get {
                return ResourceManager.GetString("CheckHiringDateWhenChangeDefualtPasswordLabel", resourceCulture);
            }
        }
        
        public static string CheckIdNumberWhenChangeDefualtPasswordLabel {
            get {
                return ResourceManager.GetString("CheckIdNumberWhenChangeDefualtPasswordLabel", resourceCulture);
            }
        }
        
        public static string CheckPassportWhenChangeDefualtPasswordLabel {
            get {
                return ResourceManager.GetString("CheckPassportWhenChangeDefualtPasswordLabel", resourceCulture);
            }
        }
        
        public static string CheckYearOfBirthWhenChangeDefualtPasswordLabel {
            get {
                return ResourceManager.GetString("CheckYearOfBirthWhenChangeDefualtPasswordLabel", resourceCulture);
            }
        }
        
        public static string Description_ArabicExceededMaxLength {
            get {
                return ResourceManager.GetString("Description_ArabicExceededMaxLength", resourceCulture);
            }
        }
        
        public static string Description_ArabicLabel {
            get {
                return ResourceManager.GetString("Description_ArabicLabel", resourceCulture);
            }
        }
        
        public static string Description_ArabicRequired {
            get {
                return ResourceManager.GetString("Description_ArabicRequired", resourceCulture);
            }
        }
        
        public static string Description_EnglishExceededMaxLength {
            get {
                return ResourceManager.GetString("Description_EnglishExceededMaxLength", resourceCulture);
            }
        }
        
        public static string Description_EnglishLabel {
            get {
                return ResourceManager.GetString("Description_EnglishLabel", resourceCulture);
            }
        }
        
        public static string Description_EnglishRequired {
            get {
                return ResourceManager.GetString("Description_EnglishRequired", resourceCulture);
            }
        }
        
        public static string SecurityPasswordCharactersLabel {
            get {
                return ResourceManager.GetString("SecurityPasswordCharactersLabel", resourceCulture);
            }
        }
        
        public static string SecurityPasswordCountLabel {
            get {
                return ResourceManager.GetString("SecurityPasswordCountLabel", resourceCulture);
            }
        }
        
        public static string SecurityPasswordCountRequired {
            get {
                return ResourceManager.GetString("SecurityPasswordCountRequired", resourceCulture);
            }
        }
        
        public static string SecurityPasswordNumberLabel {
            get {
                return ResourceManager.GetString("SecurityPasswordNumberLabel", resourceCulture);
            }
        }
        
        public static string SecurityPasswordSymbolsLabel {
            get {
                return ResourceManager.GetString("SecurityPasswordSymbolsLabel", resourceCulture);
            }
        }
        
        public static string SecurityUserDescriptionLabel {
            get {
                return ResourceManager.GetString("SecurityUserDescriptionLabel", resourceCulture);
            }
        }
    }
}
