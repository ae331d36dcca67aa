namespace Models.Recruitment.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CompanySizeRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CompanySizeRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Recruitment.Resources.CompanySizeRes", typeof(CompanySizeRes).Assembly);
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
        
        public static string FromSizeLabel {
            get {
                return ResourceManager.GetString("FromSizeLabel", resourceCulture);
            }
        }
        
        public static string FromSizeRange {
            get {
                return ResourceManager.GetString("FromSizeRange", resourceCulture);
            }
        }
        
        public static string FromSizeRequired {
            get {
                return ResourceManager.GetString("FromSizeRequired", resourceCulture);
            }
        }
        
        public static string MsgIsFromToExist {
            get {
                return ResourceManager.GetString("MsgIsFromToExist", resourceCulture);
            }
        }
        
        public static string ToSizeGreaterThanOrEqualFromSize {
            get {
                return ResourceManager.GetString("ToSizeGreaterThanOrEqualFromSize", resourceCulture);
            }
        }
        
        public static string ToSizeLabel {
            get {
                return ResourceManager.GetString("ToSizeLabel", resourceCulture);
            }
        }
        
        public static string ToSizeRange {
            get {
                return ResourceManager.GetString("ToSizeRange", resourceCulture);
            }
        }
        
        public static string ToSizeRequired {
            get {
                return ResourceManager.GetString("ToSizeRequired", resourceCulture);
            }
        }
    }
}
