namespace Models.Recruitment.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class JobOfferParameterRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal JobOfferParameterRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Recruitment.Resources.JobOfferParameterRes", typeof(JobOfferParameterRes).Assembly);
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
        
        public static string CantUsingSpecialCharactersAndNum {
            get {
                return ResourceManager.GetString("CantUsingSpecialCharactersAndNum", resourceCulture);
            }
        }
        
        public static string IsActiveLabel {
            get {
                return ResourceManager.GetString("IsActiveLabel", resourceCulture);
            }
        }
        
        public static string JobOfferParameterGroupLebel {
            get {
                return ResourceManager.GetString("JobOfferParameterGroupLebel", resourceCulture);
            }
        }
        
        public static string JobOfferParameterGroupRequired {
            get {
                return ResourceManager.GetString("JobOfferParameterGroupRequired", resourceCulture);
            }
        }
        
        public static string MaxValueDegreeLabel {
            get {
                return ResourceManager.GetString("MaxValueDegreeLabel", resourceCulture);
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
        
        public static string OrderNoLabel {
            get {
                return ResourceManager.GetString("OrderNoLabel", resourceCulture);
            }
        }
        
        public static string OrderNoRange {
            get {
                return ResourceManager.GetString("OrderNoRange", resourceCulture);
            }
        }
        
        public static string OrderNoRequired {
            get {
                return ResourceManager.GetString("OrderNoRequired", resourceCulture);
            }
        }
        
        public static string ParameterTypeLabel {
            get {
                return ResourceManager.GetString("ParameterTypeLabel", resourceCulture);
            }
        }
        
        public static string ParameterTypeRequired {
            get {
                return ResourceManager.GetString("ParameterTypeRequired", resourceCulture);
            }
        }
    }
}
