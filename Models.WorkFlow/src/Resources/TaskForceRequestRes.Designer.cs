namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TaskForceRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TaskForceRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.TaskForceRequestRes", typeof(TaskForceRequestRes).Assembly);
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
        
        public static string CurrentBranchNameArLable {
            get {
                return ResourceManager.GetString("CurrentBranchNameArLable", resourceCulture);
            }
        }
        
        public static string CurrentBranchNameEnLable {
            get {
                return ResourceManager.GetString("CurrentBranchNameEnLable", resourceCulture);
            }
        }
        
        public static string DirectionRequestTypeArLabel {
            get {
                return ResourceManager.GetString("DirectionRequestTypeArLabel", resourceCulture);
            }
        }
        
        public static string DirectionRequestTypeEnLabel {
            get {
                return ResourceManager.GetString("DirectionRequestTypeEnLabel", resourceCulture);
            }
        }
        
        public static string DirectionTypeLabel {
            get {
                return ResourceManager.GetString("DirectionTypeLabel", resourceCulture);
            }
        }
        
        public static string MsgPleaseEnterTheDirection {
            get {
                return ResourceManager.GetString("MsgPleaseEnterTheDirection", resourceCulture);
            }
        }
        
        public static string MsgPleaseSelectBranch {
            get {
                return ResourceManager.GetString("MsgPleaseSelectBranch", resourceCulture);
            }
        }
        
        public static string TaskForceBranchNameArLabel {
            get {
                return ResourceManager.GetString("TaskForceBranchNameArLabel", resourceCulture);
            }
        }
        
        public static string TaskForceBranchNameEnLabel {
            get {
                return ResourceManager.GetString("TaskForceBranchNameEnLabel", resourceCulture);
            }
        }
    }
}
