namespace Models.WorkFlow.AcademicResources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PublicationRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PublicationRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.AcademicResources.PublicationRequestRes", typeof(PublicationRequestRes).Assembly);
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
        
        public static string AuthorOrderLabel {
            get {
                return ResourceManager.GetString("AuthorOrderLabel", resourceCulture);
            }
        }
        
        public static string DOILabel {
            get {
                return ResourceManager.GetString("DOILabel", resourceCulture);
            }
        }
        
        public static string ImpactFactorLabel {
            get {
                return ResourceManager.GetString("ImpactFactorLabel", resourceCulture);
            }
        }
        
        public static string PatentUniqueNumberLabel {
            get {
                return ResourceManager.GetString("PatentUniqueNumberLabel", resourceCulture);
            }
        }
        
        public static string PublicationLinkLabel {
            get {
                return ResourceManager.GetString("PublicationLinkLabel", resourceCulture);
            }
        }
        
        public static string PublicationRequestLabel {
            get {
                return ResourceManager.GetString("PublicationRequestLabel", resourceCulture);
            }
        }
        
        public static string PublicationStatusDateLabel {
            get {
                return ResourceManager.GetString("PublicationStatusDateLabel", resourceCulture);
            }
        }
        
        public static string PublicationStatusRequired {
            get {
                return ResourceManager.GetString("PublicationStatusRequired", resourceCulture);
            }
        }
        
        public static string PublicationTitleLabel {
            get {
                return ResourceManager.GetString("PublicationTitleLabel", resourceCulture);
            }
        }
        
        public static string PublicationTitleRequired {
            get {
                return ResourceManager.GetString("PublicationTitleRequired", resourceCulture);
            }
        }
        
        public static string PublicationTypeRequired {
            get {
                return ResourceManager.GetString("PublicationTypeRequired", resourceCulture);
            }
        }
        
        public static string PublicationTypeTitleLabel {
            get {
                return ResourceManager.GetString("PublicationTypeTitleLabel", resourceCulture);
            }
        }
        
        public static string PublisherCountryCodeLabel {
            get {
                return ResourceManager.GetString("PublisherCountryCodeLabel", resourceCulture);
            }
        }
        
        public static string PublisherCountryRequired {
            get {
                return ResourceManager.GetString("PublisherCountryRequired", resourceCulture);
            }
        }
        
        public static string PublisherLabel {
            get {
                return ResourceManager.GetString("PublisherLabel", resourceCulture);
            }
        }
        
        public static string ScopusRatingLabel {
            get {
                return ResourceManager.GetString("ScopusRatingLabel", resourceCulture);
            }
        }
        
        public static string ScopusRatingRequired {
            get {
                return ResourceManager.GetString("ScopusRatingRequired", resourceCulture);
            }
        }
    }
}
