namespace Models.Base.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ValidationMessageRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValidationMessageRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Base.Resources.ValidationMessageRes", typeof(ValidationMessageRes).Assembly);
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
        
        public static string EmailInvalid {
            get {
                return ResourceManager.GetString("EmailInvalid", resourceCulture);
            }
        }
        
        public static string EmailNotValidToSendEmail {
            get {
                return ResourceManager.GetString("EmailNotValidToSendEmail", resourceCulture);
            }
        }
        
        public static string InvalidUserNameMsg {
            get {
                return ResourceManager.GetString("InvalidUserNameMsg", resourceCulture);
            }
        }
        
        public static string MsgCantDeleteEmployeeTrack {
            get {
                return ResourceManager.GetString("MsgCantDeleteEmployeeTrack", resourceCulture);
            }
        }
        
        public static string MsgCantDeleteMasterReqTableData {
            get {
                return ResourceManager.GetString("MsgCantDeleteMasterReqTableData", resourceCulture);
            }
        }
        
        public static string MsgEmailNotMatch {
            get {
                return ResourceManager.GetString("MsgEmailNotMatch", resourceCulture);
            }
        }
        
        public static string MsgInvalidHijriDateFormat {
            get {
                return ResourceManager.GetString("MsgInvalidHijriDateFormat", resourceCulture);
            }
        }
        
        public static string MsgPasswordExceededMaxLength {
            get {
                return ResourceManager.GetString("MsgPasswordExceededMaxLength", resourceCulture);
            }
        }
        
        public static string MsgPasswordRequired {
            get {
                return ResourceManager.GetString("MsgPasswordRequired", resourceCulture);
            }
        }
        
        public static string MsgUserNameNotActive {
            get {
                return ResourceManager.GetString("MsgUserNameNotActive", resourceCulture);
            }
        }
        
        public static string RebootSystemSavedSuccessWithErrorInSomeRows {
            get {
                return ResourceManager.GetString("RebootSystemSavedSuccessWithErrorInSomeRows", resourceCulture);
            }
        }
    }
}
