namespace Models.Common.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SystemMenuRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SystemMenuRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Common.Resources.SystemMenuRes", typeof(SystemMenuRes).Assembly);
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
        
        public static string ActionNameLabel {
            get {
                return ResourceManager.GetString("ActionNameLabel", resourceCulture);
            }
        }
        
        public static string AddSecurityPrivilege {
            get {
                return ResourceManager.GetString("AddSecurityPrivilege", resourceCulture);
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
        
        public static string ControllerNameLabel {
            get {
                return ResourceManager.GetString("ControllerNameLabel", resourceCulture);
            }
        }
        
        public static string DALTATOAuthorizationActionFilterBeforeLabel {
            get {
                return ResourceManager.GetString("DALTATOAuthorizationActionFilterBeforeLabel", resourceCulture);
            }
        }
        
        public static string GroupTypeRequest {
            get {
                return ResourceManager.GetString("GroupTypeRequest", resourceCulture);
            }
        }
        
        public static string HTTPMethodLabel {
            get {
                return ResourceManager.GetString("HTTPMethodLabel", resourceCulture);
            }
        }
        
        public static string ImageURLLabel {
            get {
                return ResourceManager.GetString("ImageURLLabel", resourceCulture);
            }
        }
        
        public static string IsARequestMenuLabel {
            get {
                return ResourceManager.GetString("IsARequestMenuLabel", resourceCulture);
            }
        }
        
        public static string IsASignatureMenuLabel {
            get {
                return ResourceManager.GetString("IsASignatureMenuLabel", resourceCulture);
            }
        }
        
        public static string IsVisibleLabel {
            get {
                return ResourceManager.GetString("IsVisibleLabel", resourceCulture);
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
        
        public static string ParentIDLabel {
            get {
                return ResourceManager.GetString("ParentIDLabel", resourceCulture);
            }
        }
        
        public static string SequenceLabel {
            get {
                return ResourceManager.GetString("SequenceLabel", resourceCulture);
            }
        }
        
        public static string ShowInPrivilegePageLabel {
            get {
                return ResourceManager.GetString("ShowInPrivilegePageLabel", resourceCulture);
            }
        }
    }
}
