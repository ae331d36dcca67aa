namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ChangeSectionDepartRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ChangeSectionDepartRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.ChangeSectionDepartRequestRes", typeof(ChangeSectionDepartRequestRes).Assembly);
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
        
        public static string NewDepartmentNameArLabel {
            get {
                return ResourceManager.GetString("NewDepartmentNameArLabel", resourceCulture);
            }
        }
        
        public static string NewDepartmentNameEnLabel {
            get {
                return ResourceManager.GetString("NewDepartmentNameEnLabel", resourceCulture);
            }
        }
        
        public static string NewDivisionArLabel {
            get {
                return ResourceManager.GetString("NewDivisionArLabel", resourceCulture);
            }
        }
        
        public static string NewDivisionEnLabel {
            get {
                return ResourceManager.GetString("NewDivisionEnLabel", resourceCulture);
            }
        }
        
        public static string OldDepartmentNameArLabel {
            get {
                return ResourceManager.GetString("OldDepartmentNameArLabel", resourceCulture);
            }
        }
        
        public static string OldDepartmentNameEnLabel {
            get {
                return ResourceManager.GetString("OldDepartmentNameEnLabel", resourceCulture);
            }
        }
        
        public static string OldDivisionArLabel {
            get {
                return ResourceManager.GetString("OldDivisionArLabel", resourceCulture);
            }
        }
        
        public static string OldDivisionEnLabel {
            get {
                return ResourceManager.GetString("OldDivisionEnLabel", resourceCulture);
            }
        }
        
        public static string SectionNameArLabel {
            get {
                return ResourceManager.GetString("SectionNameArLabel", resourceCulture);
            }
        }
        
        public static string SectionNameEnLabel {
            get {
                return ResourceManager.GetString("SectionNameEnLabel", resourceCulture);
            }
        }
    }
}
