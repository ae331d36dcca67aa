namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FinancialPaymentRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FinancialPaymentRequestRes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.FinancialPaymentRequestRes", typeof(FinancialPaymentRequestRes).Assembly);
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
        
        public static string CostCenterCodeLabel {
            get {
                return ResourceManager.GetString("CostCenterCodeLabel", resourceCulture);
            }
        }
        
        public static string CostCenterCodeRequired {
            get {
                return ResourceManager.GetString("CostCenterCodeRequired", resourceCulture);
            }
        }
        
        public static string DivisionCodeLabel {
            get {
                return ResourceManager.GetString("DivisionCodeLabel", resourceCulture);
            }
        }
        
        public static string FinancialPaymentTypeCodeLabel {
            get {
                return ResourceManager.GetString("FinancialPaymentTypeCodeLabel", resourceCulture);
            }
        }
        
        public static string FinancialPaymentTypeCodeRequired {
            get {
                return ResourceManager.GetString("FinancialPaymentTypeCodeRequired", resourceCulture);
            }
        }
        
        public static string InvoiceAmountLabel {
            get {
                return ResourceManager.GetString("InvoiceAmountLabel", resourceCulture);
            }
        }
        
        public static string InvoiceAmountRequired {
            get {
                return ResourceManager.GetString("InvoiceAmountRequired", resourceCulture);
            }
        }
        
        public static string InvoiceDateLabel {
            get {
                return ResourceManager.GetString("InvoiceDateLabel", resourceCulture);
            }
        }
        
        public static string InvoiceNumberLabel {
            get {
                return ResourceManager.GetString("InvoiceNumberLabel", resourceCulture);
            }
        }
        
        public static string InvoiceNumberRequired {
            get {
                return ResourceManager.GetString("InvoiceNumberRequired", resourceCulture);
            }
        }
    }
}
