namespace Models.AdminComm.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UserAuthoritiesRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UserAuthoritiesRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdminComm.Resources.UserAuthoritiesRes", typeof(UserAuthoritiesRes).Assembly);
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
        
        public static string AuthorityArLabel {
            get {
                return ResourceManager.GetString("AuthorityArLabel", resourceCulture);
            }
        }
        
        public static string AuthorityEnLabel {
            get {
                return ResourceManager.GetString("AuthorityEnLabel", resourceCulture);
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
        
        public static string AuthoritySerialLabel {
            get {
                return ResourceManager.GetString("AuthoritySerialLabel", resourceCulture);
            }
        }
        
        public static string EndDateUserAuthorityLabel {
            get {
                return ResourceManager.GetString("EndDateUserAuthorityLabel", resourceCulture);
            }
        }
        
        public static string IsDefaultLabel {
            get {
                return ResourceManager.GetString("IsDefaultLabel", resourceCulture);
            }
        }
        
        public static string LocationCodeLabel {
            get {
                return ResourceManager.GetString("LocationCodeLabel", resourceCulture);
            }
        }
        
        public static string MonthsLabel {
            get {
                return ResourceManager.GetString("MonthsLabel", resourceCulture);
            }
        }
        
        public static string MsgAddUserAuthority {
            get {
                return ResourceManager.GetString("MsgAddUserAuthority", resourceCulture);
            }
        }
        
        public static string MsgAssignToOldUserDefaultAuthority {
            get {
                return ResourceManager.GetString("MsgAssignToOldUserDefaultAuthority", resourceCulture);
            }
        }
        
        public static string MsgAssignUserShouldHaveDefaultAuthority {
            get {
                return ResourceManager.GetString("MsgAssignUserShouldHaveDefaultAuthority", resourceCulture);
            }
        }
        
        public static string MsgCannotAssignUserToMultiAuthorityinLocation {
            get {
                return ResourceManager.GetString("MsgCannotAssignUserToMultiAuthorityinLocation", resourceCulture);
            }
        }
        
        public static string MsgCannotAssignUserToMultiAuthorityWithACorCEO {
            get {
                return ResourceManager.GetString("MsgCannotAssignUserToMultiAuthorityWithACorCEO", resourceCulture);
            }
        }
        
        public static string MsgCannotDeleteAuthorityRelatedToDecisions {
            get {
                return ResourceManager.GetString("MsgCannotDeleteAuthorityRelatedToDecisions", resourceCulture);
            }
        }
        
        public static string MsgCannotDeleteAuthorityRelatedToTransactions {
            get {
                return ResourceManager.GetString("MsgCannotDeleteAuthorityRelatedToTransactions", resourceCulture);
            }
        }
        
        public static string MsgCannotDeleteDefaultAuthority {
            get {
                return ResourceManager.GetString("MsgCannotDeleteDefaultAuthority", resourceCulture);
            }
        }
        
        public static string MsgEditUserAuthority {
            get {
                return ResourceManager.GetString("MsgEditUserAuthority", resourceCulture);
            }
        }
        
        public static string SecurityUserArLabel {
            get {
                return ResourceManager.GetString("SecurityUserArLabel", resourceCulture);
            }
        }
        
        public static string SecurityUserEnLabel {
            get {
                return ResourceManager.GetString("SecurityUserEnLabel", resourceCulture);
            }
        }
        
        public static string SecurityUserLabel {
            get {
                return ResourceManager.GetString("SecurityUserLabel", resourceCulture);
            }
        }
        
        public static string SecurityUserRequired {
            get {
                return ResourceManager.GetString("SecurityUserRequired", resourceCulture);
            }
        }
        
        public static string UserNameLabel {
            get {
                return ResourceManager.GetString("UserNameLabel", resourceCulture);
            }
        }
    }
}
