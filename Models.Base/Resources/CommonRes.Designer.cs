namespace Models.Base.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CommonRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CommonRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.Base.Resources.CommonRes", typeof(CommonRes).Assembly);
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
        
        public static string April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        
        public static string August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        public static string BranchLabel {
            get {
                return ResourceManager.GetString("BranchLabel", resourceCulture);
            }
        }
        
        public static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        public static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }
        
        public static string Female {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        public static string January {
            get {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }
        
        public static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
        
        public static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        public static string Male {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }
        
        public static string March {
            get {
                return ResourceManager.GetString("March", resourceCulture);
            }
        }
        
        public static string May {
            get {
                return ResourceManager.GetString("May", resourceCulture);
            }
        }
        
        public static string MsgExternal {
            get {
                return ResourceManager.GetString("MsgExternal", resourceCulture);
            }
        }
        
        public static string MsgInternal {
            get {
                return ResourceManager.GetString("MsgInternal", resourceCulture);
            }
        }
        
        public static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        public static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        public static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }
        
        public static string ChangePrivilageByNameArLabel {
            get {
                return ResourceManager.GetString("ChangePrivilageByNameArLabel", resourceCulture);
            }
        }
        
        public static string ChangePrivilageByNameLabel {
            get {
                return ResourceManager.GetString("ChangePrivilageByNameLabel", resourceCulture);
            }
        }
        
        public static string FromContractDateLabel {
            get {
                return ResourceManager.GetString("FromContractDateLabel", resourceCulture);
            }
        }
        
        public static string FromContractExpireDateLabel {
            get {
                return ResourceManager.GetString("FromContractExpireDateLabel", resourceCulture);
            }
        }
        
        public static string FromDepartmentGroupLabel {
            get {
                return ResourceManager.GetString("FromDepartmentGroupLabel", resourceCulture);
            }
        }
        
        public static string FromDepartmentLabel {
            get {
                return ResourceManager.GetString("FromDepartmentLabel", resourceCulture);
            }
        }
        
        public static string FromDivisionGroupLabel {
            get {
                return ResourceManager.GetString("FromDivisionGroupLabel", resourceCulture);
            }
        }
        
        public static string FromDivisionLabel {
            get {
                return ResourceManager.GetString("FromDivisionLabel", resourceCulture);
            }
        }
        
        public static string FromHiringDateLabel {
            get {
                return ResourceManager.GetString("FromHiringDateLabel", resourceCulture);
            }
        }
        
        public static string FromLevelLabel {
            get {
                return ResourceManager.GetString("FromLevelLabel", resourceCulture);
            }
        }
        
        public static string FromLocationLabel {
            get {
                return ResourceManager.GetString("FromLocationLabel", resourceCulture);
            }
        }
        
        public static string FromPositionGroupLabel {
            get {
                return ResourceManager.GetString("FromPositionGroupLabel", resourceCulture);
            }
        }
        
        public static string FromPositionLabel {
            get {
                return ResourceManager.GetString("FromPositionLabel", resourceCulture);
            }
        }
        
        public static string FromProbationDateLabel {
            get {
                return ResourceManager.GetString("FromProbationDateLabel", resourceCulture);
            }
        }
        
        public static string FromSectionGroupLabel {
            get {
                return ResourceManager.GetString("FromSectionGroupLabel", resourceCulture);
            }
        }
        
        public static string FromSectionLabel {
            get {
                return ResourceManager.GetString("FromSectionLabel", resourceCulture);
            }
        }
        
        public static string IsActiveOnlyLabel {
            get {
                return ResourceManager.GetString("IsActiveOnlyLabel", resourceCulture);
            }
        }
        
        public static string MsgPassword {
            get {
                return ResourceManager.GetString("MsgPassword", resourceCulture);
            }
        }
        
        public static string ToContractDateLabel {
            get {
                return ResourceManager.GetString("ToContractDateLabel", resourceCulture);
            }
        }
        
        public static string ToContractExpireDateLabel {
            get {
                return ResourceManager.GetString("ToContractExpireDateLabel", resourceCulture);
            }
        }
        
        public static string ToDepartmentGroupLabel {
            get {
                return ResourceManager.GetString("ToDepartmentGroupLabel", resourceCulture);
            }
        }
        
        public static string ToDepartmentLabel {
            get {
                return ResourceManager.GetString("ToDepartmentLabel", resourceCulture);
            }
        }
        
        public static string ToDivisionGroupLabel {
            get {
                return ResourceManager.GetString("ToDivisionGroupLabel", resourceCulture);
            }
        }
        
        public static string ToDivisionLabel {
            get {
                return ResourceManager.GetString("ToDivisionLabel", resourceCulture);
            }
        }
        
        public static string ToHiringDateLabel {
            get {
                return ResourceManager.GetString("ToHiringDateLabel", resourceCulture);
            }
        }
        
        public static string ToLevelLabel {
            get {
                return ResourceManager.GetString("ToLevelLabel", resourceCulture);
            }
        }
        
        public static string ToLocationLabel {
            get {
                return ResourceManager.GetString("ToLocationLabel", resourceCulture);
            }
        }
        
        public static string ToPositionGroupLabel {
            get {
                return ResourceManager.GetString("ToPositionGroupLabel", resourceCulture);
            }
        }
        
        public static string ToPositionLabel {
            get {
                return ResourceManager.GetString("ToPositionLabel", resourceCulture);
            }
        }
        
        public static string ToProbationDateLabel {
            get {
                return ResourceManager.GetString("ToProbationDateLabel", resourceCulture);
            }
        }
        
        public static string ToSectionGroupLabel {
            get {
                return ResourceManager.GetString("ToSectionGroupLabel", resourceCulture);
            }
        }
        
        public static string ToSectionLabel {
            get {
                return ResourceManager.GetString("ToSectionLabel", resourceCulture);
            }
        }
        
        public static string UserOrGroupNameArLabel {
            get {
                return ResourceManager.GetString("UserOrGroupNameArLabel", resourceCulture);
            }
        }
        
        public static string UserOrGroupNameLabel {
            get {
                return ResourceManager.GetString("UserOrGroupNameLabel", resourceCulture);
            }
        }
        
        public static string status {
            get {
                return ResourceManager.GetString("status", resourceCulture);
            }
        }
        
        public static string ArabicNameLabel {
            get {
                return ResourceManager.GetString("ArabicNameLabel", resourceCulture);
            }
        }
        
        public static string FaxLabel {
            get {
                return ResourceManager.GetString("FaxLabel", resourceCulture);
            }
        }
        
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string MobileLabel {
            get {
                return ResourceManager.GetString("MobileLabel", resourceCulture);
            }
        }
        
        public static string MobileRequired {
            get {
                return ResourceManager.GetString("MobileRequired", resourceCulture);
            }
        }
        
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        public static string MonthRequired {
            get {
                return ResourceManager.GetString("MonthRequired", resourceCulture);
            }
        }
        
        public static string MsgEmail {
            get {
                return ResourceManager.GetString("MsgEmail", resourceCulture);
            }
        }
        
        public static string MsgLocation {
            get {
                return ResourceManager.GetString("MsgLocation", resourceCulture);
            }
        }
        
        public static string NameLabel {
            get {
                return ResourceManager.GetString("NameLabel", resourceCulture);
            }
        }
        
        public static string SecurityGroupLabel {
            get {
                return ResourceManager.GetString("SecurityGroupLabel", resourceCulture);
            }
        }
    }
}
