/*
 * Models the header of an HR financial payment request. It maps to WF_FinancialPaymentHrRequest
 * and links to WF_MasterRequests by MasterRequestCode. It owns a list of
 * FinancialPaymentHrRequestDetailsModel lines, and its two read-only cost center name properties
 * are derived from those lines rather than stored. Only CostCenterCode carries a Required rule;
 * HirarchyCode is only labelled.
 */
namespace Models.WorkFlow
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Models.Base;
    using Models.WorkFlow.Resources;
    using System.Linq;
  

    [Table("WF_FinancialPaymentHrRequest", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class FinancialPaymentHrRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.DivisionCodeLabel))]
        public string HirarchyCode { get; set; }

        /// <summary>
        /// Arabic cost center name taken from the details. It returns an empty string when the list
        /// is null or when the list's first item has no loaded cost center. Otherwise it returns
        /// Arabic_Name from the first detail whose MasterRequestCode equals this header's. For
        /// example, on a header with code 7, a detail with MasterRequestCode 7 and a loaded cost
        /// center yields that cost center's Arabic_Name.
        /// </summary>
        public string CostCenterNameAr
        {
            get
            {
                if (FinancialPaymentHrRequestDetails == null)
                {
                    return string.Empty;
                }
                if (FinancialPaymentHrRequestDetails != null
                    && FinancialPaymentHrRequestDetails.FirstOrDefault()?.CostCenterCodeNavigation != null)
                {
                    return FinancialPaymentHrRequestDetails
                                    .FirstOrDefault(w => w.MasterRequestCode == this.MasterRequestCode)
                                    ?.CostCenterCodeNavigation?.Arabic_Name;
                }
                return string.Empty;
            }
           
        }
        /// <summary>
        /// English counterpart of CostCenterNameAr: it makes the same null and first-item checks
        /// and returns the matching cost center's Name.
        /// </summary>
        public string CostCenterName
        {
            get
            {
                if (FinancialPaymentHrRequestDetails == null)
                {
                    return string.Empty;
                }
                if (FinancialPaymentHrRequestDetails != null 
                    && FinancialPaymentHrRequestDetails.FirstOrDefault()?.CostCenterCodeNavigation != null)
                {
                    return FinancialPaymentHrRequestDetails
                                    .FirstOrDefault(w=>w.MasterRequestCode == this.MasterRequestCode)
                                    ?.CostCenterCodeNavigation?.Name;
                }
                return string.Empty;
            }
        }
        [Display(ResourceType = typeof(FinancialPaymentRequestRes), Name = nameof(FinancialPaymentRequestRes.CostCenterCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentRequestRes), ErrorMessageResourceName = (nameof(FinancialPaymentRequestRes.CostCenterCodeRequired)))]
        public int CostCenterCode { get; set; }


        public List<FinancialPaymentHrRequestDetailsModel> FinancialPaymentHrRequestDetails { get; set; }

    }
    
}
