namespace Models.WorkFlow.AcademicResources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResearchProfileRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResearchProfileRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.AcademicResources.ResearchProfileRequestRes", typeof(ResearchProfileRequestRes).Assembly);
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
        
        public static string HighestCitationLabel {
            get {
                return ResourceManager.GetString("HighestCitationLabel", resourceCulture);
            }
        }
        
        public static string HindexLabel {
            get {
                return ResourceManager.GetString("HindexLabel", resourceCulture);
            }
        }
        
        public static string HindexRequired {
            get {
                return ResourceManager.GetString("HindexRequired", resourceCulture);
            }
        }
        
        public static string NoOfCitationsLabel {
            get {
                return ResourceManager.GetString("NoOfCitationsLabel", resourceCulture);
            }
        }
        
        public static string NoOfCitationsRequired {
            get {
                return ResourceManager.GetString("NoOfCitationsRequired", resourceCulture);
            }
        }
        
        public static string ProfileURLLabel {
            get {
                return ResourceManager.GetString("ProfileURLLabel", resourceCulture);
            }
        }
        
        public static string ResearchProfileRequestLabel {
            get {
                return ResourceManager.GetString("ResearchProfileRequestLabel", resourceCulture);
            }
        }
        
        public static string ResearchProfileTypeLabel {
            get {
                return ResourceManager.GetString("ResearchProfileTypeLabel", resourceCulture);
            }
        }
        
        public static string ResearchProfileTypeRequired {
            get {
                return ResourceManager.GetString("ResearchProfileTypeRequired", resourceCulture);
            }
        }
        
        public static string TotalImpactTactorsLabel {
            get {
                return ResourceManager.GetString("TotalImpactTactorsLabel", resourceCulture);
            }
        }
        
        public static string TotalNoOfPublishedConferencesLabel {
            get {
                return ResourceManager.GetString("TotalNoOfPublishedConferencesLabel", resourceCulture);
            }
        }
        
        public static string TotalNoOfPublishedJournalsLabel {
            get {
                return ResourceManager.GetString("TotalNoOfPublishedJournalsLabel", resourceCulture);
            }
        }
    }
}
