/*
 * Describes one detail line of an HR financial payment request. It maps to
 * WF_FinancialPaymentHrRequestDetails and is tied to its parent row in
 * WF_FinancialPaymentHrRequest through MasterRequestCode. Labels and validation messages come from
 * FinancialPaymentRequestRes through DataAnnotations attributes. The parent
 * FinancialPaymentHrRequestModel reads CostCenterCodeNavigation from these lines to produce its
 * cost center names.
 */
namespace Models.WorkFlow
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Models.Base;
    using Models.WorkFlow.Resources;

    [Table("WF_FinancialPaymentHrRequestDetails", Schema = "dbo")]
    [PrimaryKey("FinancialPaymentHrRequestDetailCode")]
    [MasterTable("WF_FinancialPaymentHrRequest", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class FinancialPaymentHrRequestDetailsModel : IAuditModel
    {
        /// <summary>
        /// The detail row's own key; MasterRequestCode below is the parent's key, so many details
        /// can share one MasterRequestCode.
        /// </summary>
        public int FinancialPaymentHrRequestDetailCode { get; set; }
        public int MasterRequestCode { get; set; }

        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.FinancialPaymentTypeCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.FinancialPaymentTypeCodeRequired)))]
        public int FinancialPaymentTypeCode { get; set; }

        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.CostCenterCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.CostCenterCodeRequired)))]
        public int CostCenterCode { get; set; }

        /// <summary>
        /// Required on a string fails for null, empty or whitespace-only input, because
        /// AllowEmptyStrings is left false.
        /// </summary>
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.InvoiceNumberLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.InvoiceNumberRequired)))]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// The amount is nullable so that Required can reject a missing value: a null InvoiceAmount
        /// fails validation, while zero passes.
        /// </summary>
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.InvoiceAmountLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.InvoiceAmountRequired)))]
        public double? InvoiceAmount { get; set; }
        /// <summary>
        /// The date is optional. With ApplyFormatInEditMode it shows as a four-digit year, month
        /// and day joined by hyphens, both when displayed and when edited.
        /// </summary>
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.InvoiceDateLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]

        public DateTime? InvoiceDate { get; set; }

        public string Notes { get; set; }

        public string FinancialPaymentTypeName { get; set; }

        public virtual WFCostCenterModel CostCenterCodeNavigation { get; set; }

    }
}
