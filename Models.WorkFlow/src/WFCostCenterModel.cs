/*
 * Defines a cost center that maps to WF_CostCenter with key CostCenterCode. It holds English and
 * Arabic names, a hierarchy code, a byte for the financial-payment relation and audit fields, with
 * messages and labels from CostCenterRes. Financial payment models reference it through
 * CostCenterCodeNavigation, and FinancialPaymentHrRequestModel reads its Name and Arabic_Name.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Models.WorkFlow.Resources;

    [Table("WF_CostCenter", Schema = "dbo")]
    [PrimaryKey("CostCenterCode")]
    public class WFCostCenterModel : IAuditModel
    {
        public int? CostCenterCode { get; set; }

        /// <summary>
        /// Names must be non-blank and no longer than 150 characters; the Arabic name below follows
        /// the same rules.
        /// </summary>
        [Display(ResourceType = typeof(CostCenterRes), Name = nameof(CostCenterRes.Name))]
        [Required(ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = (nameof(CostCenterRes.NameRequired)))]
        [MaxLength(150, ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = (nameof(CostCenterRes.NameMaxLength)))]
        public string Name { get; set; }


        [Display(ResourceType = typeof(CostCenterRes), Name = nameof(CostCenterRes.Arabic_Name))]
        [Required(ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = (nameof(CostCenterRes.Arabic_NameRequired)))]
        [MaxLength(150, ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = (nameof(CostCenterRes.Arabic_NameMaxLength)))]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// The hierarchy code is a required string with no length limit.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = (nameof(CostCenterRes.HirarchyCodeRequired)))]
        [Display(ResourceType = typeof(CostCenterRes), Name = nameof(CostCenterRes.HirarchyCodeLabel))]
       
        public string HirarchyCode { get; set; }


        /// <summary>
        /// Held as a byte, so its values run from 0 to 255.
        /// </summary>
        [Display(ResourceType = typeof(CostCenterRes), Name = nameof(CostCenterRes.FinancailPaymentRealatedLabel))]
        [Required(ErrorMessageResourceType = typeof(CostCenterRes), ErrorMessageResourceName = (nameof(CostCenterRes.FinancailPaymentRealatedRequired)))]
        public byte FinancailPaymentRealated { get; set; }


        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
    }
}
