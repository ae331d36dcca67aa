namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MedicalInsuranceRegisterRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MedicalInsuranceRegisterRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.MedicalInsuranceRegisterRequestRes", typeof(MedicalInsuranceRegisterRequestRes).Assembly);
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
        
        public static string BirthDateLabel {
            get {
                return ResourceManager.GetString("BirthDateLabel", resourceCulture);
            }
        }
        
        public static string BirthDateRequired {
            get {
                return ResourceManager.GetString("BirthDateRequired", resourceCulture);
            }
        }
        
        public static string IdNumberLabel {
            get {
                return ResourceManager.GetString("IdNumberLabel", resourceCulture);
            }
        }
        
        public static string IdNumberRequired {
            get {
                return ResourceManager.GetString("IdNumberRequired", resourceCulture);
            }
        }
        
        public static string MedicalInsuranceRequestStatusAr {
            get {
                return ResourceManager.GetString("MedicalInsuranceRequestStatusAr", resourceCulture);
            }
        }
        
        public static string MedicalInsuranceRequestStatusCodeLabel {
            get {
                return ResourceManager.GetString("MedicalInsuranceRequestStatusCodeLabel", resourceCulture);
            }
        }
        
        public static string MedicalInsuranceRequestStatusCodeRequired {
            get {
                return ResourceManager.GetString("MedicalInsuranceRequestStatusCodeRequired", resourceCulture);
            }
        }
        
        public static string MedicalInsuranceRequestStatusEn {
            get {
                return ResourceManager.GetString("MedicalInsuranceRequestStatusEn", resourceCulture);
            }
        }
        
        public static string RelativeTypeCodeLabel {
            get {
                return ResourceManager.GetString("RelativeTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string RelativeTypeCodeRequired {
            get {
                return ResourceManager.GetString("RelativeTypeCodeRequired", resourceCulture);
            }
        }
    }
}
