namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResidenceRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResidenceRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.ResidenceRequestRes", typeof(ResidenceRequestRes).Assembly);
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
        
        public static string MsgPaymentNoLRequired {
            get {
                return ResourceManager.GetString("MsgPaymentNoLRequired", resourceCulture);
            }
        }
        
        public static string MsgfeesRange {
            get {
                return ResourceManager.GetString("MsgfeesRange", resourceCulture);
            }
        }
        
        public static string ResidenceExpireDateHijriLabel {
            get {
                return ResourceManager.GetString("ResidenceExpireDateHijriLabel", resourceCulture);
            }
        }
        
        public static string ResidenceExpireDateLabel {
            get {
                return ResourceManager.GetString("ResidenceExpireDateLabel", resourceCulture);
            }
        }
        
        public static string ResidenceTypeLabel {
            get {
                return ResourceManager.GetString("ResidenceTypeLabel", resourceCulture);
            }
        }
        
        public static string ResidenceTypeRequired {
            get {
                return ResourceManager.GetString("ResidenceTypeRequired", resourceCulture);
            }
        }
    }
}
