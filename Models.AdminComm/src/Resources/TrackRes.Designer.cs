namespace Models.AdminComm.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TrackRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TrackRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdminComm.Resources.TrackRes", typeof(TrackRes).Assembly);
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
        
        public static string TrackNameEnExceededMaxLength {
            get {
                return ResourceManager.GetString("TrackNameEnExceededMaxLength", resourceCulture);
            }
        }
        
        public static string TrackNameEnLabel {
            get {
                return ResourceManager.GetString("TrackNameEnLabel", resourceCulture);
            }
        }
        
        public static string TrackNameEnRequired {
            get {
                return ResourceManager.GetString("TrackNameEnRequired", resourceCulture);
            }
        }
        
        public static string TrackNameExceededMaxLength {
            get {
                return ResourceManager.GetString("TrackNameExceededMaxLength", resourceCulture);
            }
        }
        
        public static string TrackNameLabel {
            get {
                return ResourceManager.GetString("TrackNameLabel", resourceCulture);
            }
        }
        
        public static string TrackNameRequired {
            get {
                return ResourceManager.GetString("TrackNameRequired", resourceCulture);
            }
        }
        
        public static string TransactionTypeLabel {
            get {
                return ResourceManager.GetString("TransactionTypeLabel", resourceCulture);
            }
        }
        
        public static string TransactionTypeRequired {
            get {
                return ResourceManager.GetString("TransactionTypeRequired", resourceCulture);
            }
        }
    }
}
