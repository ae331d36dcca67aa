namespace Models.AdminComm.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AuthorityDelegationRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AuthorityDelegationRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdminComm.Resources.AuthorityDelegationRes", typeof(AuthorityDelegationRes).Assembly);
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
        
        public static string AuthorityLabel {
            get {
                return ResourceManager.GetString("AuthorityLabel", resourceCulture);
            }
        }
        
        public static string AuthorityRequired {
            get {
                return ResourceManager.GetString("AuthorityRequired", resourceCulture);
            }
        }
        
        public static string DelegatedAuthorityLabel {
            get {
                return ResourceManager.GetString("DelegatedAuthorityLabel", resourceCulture);
            }
        }
        
        public static string DelegatedAuthorityRequired {
            get {
                return ResourceManager.GetString("DelegatedAuthorityRequired", resourceCulture);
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
        
        public static string MsgAuthorityAndDelegatorShouldNotBeSame {
            get {
                return ResourceManager.GetString("MsgAuthorityAndDelegatorShouldNotBeSame", resourceCulture);
            }
        }
        
        public static string MsgToDateLessThanFromDate {
            get {
                return ResourceManager.GetString("MsgToDateLessThanFromDate", resourceCulture);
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
    }
}
