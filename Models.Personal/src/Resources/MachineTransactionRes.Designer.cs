namespace Models.Personal.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MachineTransactionRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MachineTransactionRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Personal.Resources.MachineTransactionRes", typeof(MachineTransactionRes).Assembly);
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
        
        /// <summary>
        ///   تحقق من الشبكة.
        /// </summary>
        public static string CanNotConnectMsg {
            get {
                return ResourceManager.GetString("CanNotConnectMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   متصل.
        /// </summary>
        public static string ConnectedLabel {
            get {
                return ResourceManager.GetString("ConnectedLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   جهة الاتصال.
        /// </summary>
        public static string ContactLabel {
            get {
                return ResourceManager.GetString("ContactLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   التاريخ من.
        /// </summary>
        public static string DateFromLabel {
            get {
                return ResourceManager.GetString("DateFromLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   التاريخ.
        /// </summary>
        public static string DateLaebl {
            get {
                return ResourceManager.GetString("DateLaebl", resourceCulture);
            }
        }

        /// <summary>
        ///   التاريخ الـى.
        /// </summary>
        public static string DateToLabel {
            get {
                return ResourceManager.GetString("DateToLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   تحميل.
        /// </summary>
        public static string DownloadLabel {
            get {
                return ResourceManager.GetString("DownloadLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   كود الموظف.
        /// </summary>
        public static string EmployeeCodeLabel {
            get {
                return ResourceManager.GetString("EmployeeCodeLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   اسم الموظف عربي.
        /// </summary>
        public static string EmployeeNameArLabel {
            get {
                return ResourceManager.GetString("EmployeeNameArLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   اسم الموظف انجليزي.
        /// </summary>
        public static string EmployeeNameENLabel {
            get {
                return ResourceManager.GetString("EmployeeNameENLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   اسم الموظف.
        /// </summary>
        public static string EmployeeNameLabel {
            get {
                return ResourceManager.GetString("EmployeeNameLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   حركات الدخول و الخروج.
        /// </summary>
        public static string EntryAndExitLabel {
            get {
                return ResourceManager.GetString("EntryAndExitLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   اسم الجهاز.
        /// </summary>
        public static string MachineNameLabel {
            get {
                return ResourceManager.GetString("MachineNameLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   الشهر.
        /// </summary>
        public static string MothLabel {
            get {
                return ResourceManager.GetString("MothLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   كلمة السر.
        /// </summary>
        public static string PasswordLabel {
            get {
                return ResourceManager.GetString("PasswordLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   تم حفظ الحركات بنجاح.
        /// </summary>
        public static string SavedSuccessMsg {
            get {
                return ResourceManager.GetString("SavedSuccessMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   الرقم السري غير صحيح.
        /// </summary>
        public static string ThePasswordIncorrectMsg {
            get {
                return ResourceManager.GetString("ThePasswordIncorrectMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   الوقت.
        /// </summary>
        public static string TimeLabel {
            get {
                return ResourceManager.GetString("TimeLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   الي اليوم.
        /// </summary>
        public static string ToTodyLabel {
            get {
                return ResourceManager.GetString("ToTodyLabel", resourceCulture);
            }
        }
    }
}
