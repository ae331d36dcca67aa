namespace Models.AdminComm.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PriorityDegreeRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PriorityDegreeRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.AdminComm.Resources.PriorityDegreeRes", typeof(PriorityDegreeRes).Assembly);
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
        
        public static string CalculationOfReminderDurationLabel {
            get {
                return ResourceManager.GetString("CalculationOfReminderDurationLabel", resourceCulture);
            }
        }
        
        public static string CalculationOfReminderDurationRequired {
            get {
                return ResourceManager.GetString("CalculationOfReminderDurationRequired", resourceCulture);
            }
        }
        
        public static string DegreeColorLabel {
            get {
                return ResourceManager.GetString("DegreeColorLabel", resourceCulture);
            }
        }
        
        public static string DegreeColorRequired {
            get {
                return ResourceManager.GetString("DegreeColorRequired", resourceCulture);
            }
        }
        
        public static string DurationLabel {
            get {
                return ResourceManager.GetString("DurationLabel", resourceCulture);
            }
        }
        
        public static string DurationRange {
            get {
                return ResourceManager.GetString("DurationRange", resourceCulture);
            }
        }
        
        public static string DurationRequired {
            get {
                return ResourceManager.GetString("DurationRequired", resourceCulture);
            }
        }
        
        public static string DurationTypeLabel {
            get {
                return ResourceManager.GetString("DurationTypeLabel", resourceCulture);
            }
        }
        
        public static string DurationTypeRequired {
            get {
                return ResourceManager.GetString("DurationTypeRequired", resourceCulture);
            }
        }
        
        public static string MsgAddPriorityDegree {
            get {
                return ResourceManager.GetString("MsgAddPriorityDegree", resourceCulture);
            }
        }
        
        public static string MsgEditPriorityDegree {
            get {
                return ResourceManager.GetString("MsgEditPriorityDegree", resourceCulture);
            }
        }
        
        public static string MsgPriorityDegreeRelatedToTransactions {
            get {
                return ResourceManager.GetString("MsgPriorityDegreeRelatedToTransactions", resourceCulture);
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
        
        public static string ReminderDurationRepeatLabel {
            get {
                return ResourceManager.GetString("ReminderDurationRepeatLabel", resourceCulture);
            }
        }
        
        public static string ReminderDurationRepeatRequired {
            get {
                return ResourceManager.GetString("ReminderDurationRepeatRequired", resourceCulture);
            }
        }
        
        public static string ReminderTimeDurationLabel {
            get {
                return ResourceManager.GetString("ReminderTimeDurationLabel", resourceCulture);
            }
        }
        
        public static string ReminderTimeDurationRequired {
            get {
                return ResourceManager.GetString("ReminderTimeDurationRequired", resourceCulture);
            }
        }
        
        public static string ReminderTimeDurationTypeLabel {
            get {
                return ResourceManager.GetString("ReminderTimeDurationTypeLabel", resourceCulture);
            }
        }
        
        public static string ReminderTimeDurationTypeRequired {
            get {
                return ResourceManager.GetString("ReminderTimeDurationTypeRequired", resourceCulture);
            }
        }
        
        public static string ReminderTypeRepeatLabel {
            get {
                return ResourceManager.GetString("ReminderTypeRepeatLabel", resourceCulture);
            }
        }
        
        public static string ReminderTypeRepeatRequired {
            get {
                return ResourceManager.GetString("ReminderTypeRepeatRequired", resourceCulture);
            }
        }
        
        public static string TransactionReminderTimeLabel {
            get {
                return ResourceManager.GetString("TransactionReminderTimeLabel", resourceCulture);
            }
        }
        
        public static string TransactionReminderTimeRequired {
            get {
                return ResourceManager.GetString("TransactionReminderTimeRequired", resourceCulture);
            }
        }
    }
}
