namespace Models.Common.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RecruitEmployeeSkillRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RecruitEmployeeSkillRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Common.Resources.RecruitEmployeeSkillRes", typeof(RecruitEmployeeSkillRes).Assembly);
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
        
        public static string EmployeeNameLabel {
            get {
                return ResourceManager.GetString("EmployeeNameLabel", resourceCulture);
            }
        }
        
        public static string MsgEmployeeNameRequired {
            get {
                return ResourceManager.GetString("MsgEmployeeNameRequired", resourceCulture);
            }
        }
        
        public static string PercentageLabel {
            get {
                return ResourceManager.GetString("PercentageLabel", resourceCulture);
            }
        }
        
        public static string SkillTypeLabel {
            get {
                return ResourceManager.GetString("SkillTypeLabel", resourceCulture);
            }
        }
    }
}
