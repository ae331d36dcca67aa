/*
 * Models a financial payment request that maps to WF_FinancialPaymentRequest and joins
 * WF_MasterRequests through the shared MasterRequestCode. Its payment type, cost center, invoice
 * number and invoice amount carry Required rules with messages from FinancialPaymentRequestRes.
 * Three navigation properties expose the related payment type, cost center and master request
 * rows. FinancialPaymentTypeName and CostCenterName are plain strings with no validation.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Models.WorkFlow.Resources;
    
    [Table("WF_FinancialPaymentRequest", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class FinancialPaymentRequestModel : IAuditModel
    {
        /// <summary>
        /// Serves both as this row's key and as its link to the master request.
        /// </summary>
        public int MasterRequestCode { get; set; }

       
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.FinancialPaymentTypeCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.FinancialPaymentTypeCodeRequired)))]
        public int FinancialPaymentTypeCode { get; set; }


        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.CostCenterCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.CostCenterCodeRequired)))]
        public int CostCenterCode { get; set; }

       
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.InvoiceNumberLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.InvoiceNumberRequired)))]
        public string InvoiceNumber { get; set; }


        /// <summary>
        /// Nullable so that Required can reject a blank amount: null fails, while zero passes.
        /// </summary>
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.InvoiceAmountLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.InvoiceAmountRequired)))]
        public double? InvoiceAmount { get; set; }


        /// <summary>
        /// Names held as text beside their codes; neither carries a validation attribute.
        /// </summary>
        public string FinancialPaymentTypeName { get; set; }
        public string CostCenterName { get; set; }
        

        public virtual WFCostCenterModel CostCenterCodeNavigation { get; set; }
        public virtual FinancialPaymentTypeModel FinancialPaymentTypeCodeNavigation { get; set; }
        public virtual MasterRequestsModel MasterRequestCodeNavigation { get; set; }

    }
    
        
    }
