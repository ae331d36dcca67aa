namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class IntroductionLetterRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IntroductionLetterRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.IntroductionLetterRequestRes", typeof(IntroductionLetterRequestRes).Assembly);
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
        
        public static string AuthorityArabic_NameLabel {
            get {
                return ResourceManager.GetString("AuthorityArabic_NameLabel", resourceCulture);
            }
        }
        
        public static string AuthorityArabic_NameRequired {
            get {
                return ResourceManager.GetString("AuthorityArabic_NameRequired", resourceCulture);
            }
        }
        
        public static string AuthorityNameLabel {
            get {
                return ResourceManager.GetString("AuthorityNameLabel", resourceCulture);
            }
        }
        
        public static string AuthorityNameRequired {
            get {
                return ResourceManager.GetString("AuthorityNameRequired", resourceCulture);
            }
        }
        
        public static string LetterAuthenticationLabel {
            get {
                return ResourceManager.GetString("LetterAuthenticationLabel", resourceCulture);
            }
        }
        
        public static string LetterAuthorityAr {
            get {
                return ResourceManager.GetString("LetterAuthorityAr", resourceCulture);
            }
        }
        
        public static string LetterAuthorityEn {
            get {
                return ResourceManager.GetString("LetterAuthorityEn", resourceCulture);
            }
        }
        
        public static string LetterAuthorityLabel {
            get {
                return ResourceManager.GetString("LetterAuthorityLabel", resourceCulture);
            }
        }
        
        public static string LetterAuthorityRequired {
            get {
                return ResourceManager.GetString("LetterAuthorityRequired", resourceCulture);
            }
        }
        
        public static string LetterTypeAr {
            get {
                return ResourceManager.GetString("LetterTypeAr", resourceCulture);
            }
        }
        
        public static string LetterTypeEn {
            get {
                return ResourceManager.GetString("LetterTypeEn", resourceCulture);
            }
        }
        
        public static string LetterTypeLabel {
            get {
                return ResourceManager.GetString("LetterTypeLabel", resourceCulture);
            }
        }
        
        public static string LetterTypeLabelRequired {
            get {
                return ResourceManager.GetString("LetterTypeLabelRequired", resourceCulture);
            }
        }
        
        public static string NationalityLabel {
            get {
                return ResourceManager.GetString("NationalityLabel", resourceCulture);
            }
        }
    }
}
