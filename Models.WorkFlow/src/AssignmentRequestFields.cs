/*
 * Holds an assignment request's values as ready-made text for display, adding to what
 * RequestFields carries. DisplayAttribute resolves each property's label from the static property
 * named on AssignmentRequestRes, so labels come from resources rather than from the property
 * names. Names come in English and Arabic pairs for projects, sub-contract, currency, unit and
 * cost center.
 */
using Models.Common;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public sealed class AssignmentRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.ProjectsNameLabel))]
        public string ProjectsName { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.ProjectsNameArLabel))]
        public string ProjectsNameAr { get; set; }
        /// <summary>
        /// Dates are strings here, not DateTime, so whatever fills them decides the date format;
        /// nothing in this class parses or checks them.
        /// </summary>
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.ContractStartDateLabel))]
        public string ContractStartDate { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.ContractEndDateLabel))]
        public string ContractEndDate { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.SubContractNameEn))]
        public string SubContractName { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.SubContractNameAr))]
        public string SubContractNameAr { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.CurrencyNameEn))]
        public string CurrencyName { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.CurrencyNameAr))]
        public string CurrencyNameAr { get; set; }
        /// <summary>
        /// Amount is text as well, so any number formatting must be applied before it is assigned.
        /// </summary>
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.AmountLabel))]
        public string Amount { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.UnitNameEn))]
        public string UnitName { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.UnitNameAr))]
        public string UnitNameAr { get; set; }
        /// <summary>
        /// For the cost center the Arabic name is declared before the English one, the reverse of
        /// the other pairs.
        /// </summary>
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.CostCenterNameAr))]
        public string CostCenterNameAr { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.CostCenterNameEn))]
        public string CostCenterName { get; set; }
    }
}
