/*
 * Holds the transfer part of a workflow request, keyed by MasterRequestCode and with no table
 * attributes of its own. It pairs old and new values for division, position, department, section,
 * location, level, general type and cost center, each a code with a name string beside it. Of
 * these fields, only the new position, the new section and the transfer type carry Required.
 */
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class TransferRequestModel
    {
        public int MasterRequestCode { get; set; }

        public string OldDivisionCode { get; set; }
        public string FoundationName { get; set; }

        public string OldPositionCode { get; set; }
        public string OldDepartmentCode { get; set; }

        public string OldSectionCode { get; set; }
        public byte? OldLocationCode { get; set; }
        public string OldLocationName { get; set; }
        public string NewLocationName { get; set; }
        public byte? NewLocationCode { get; set; }


        /// <summary>
        /// Pairs with NewCostCenter below and borrows its label from MonthlyEffectRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }

        public string NewDivisionCode { get; set; }

        /// <summary>
        /// The new position shows the CurrentPositionLabel text. Required fails on null, empty or
        /// whitespace strings.
        /// </summary>
        [Display(ResourceType = typeof(TransferRequestRes), Name = "CurrentPositionLabel")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "CurrentPositionRequired")]
        public string NewPositionCode { get; set; }

        [Display(ResourceType = typeof(TransferRequestRes), Name = "SectionLabel")]
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "SectionRequired")]
        public string NewSectionCode { get; set; }

        public string NewDepartmentCode { get; set; }
        public string NewCostCenter { get; set; }

        /// <summary>
        /// TransferType is nullable so that Required can catch a missing value. A plain byte would
        /// default to 0 and always pass.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(TransferRequestRes), ErrorMessageResourceName = "TransferTypeRequired")]
        [Display(ResourceType = typeof(TransferRequestRes), Name = "TransferTypeLabel")]
        public byte? TransferType { get; set; }


        public string CostCenterName { get; set; }
        public string NewCostCenterName { get; set; }
        public byte? OldLevelCode { get; set; }
        public byte? NewLevelCode { get; set; }
        public string OldLevelName { get; set; }
        public string NewLevelName { get; set; }
        public string OldDivisionName { get; set; }
        public string OldPositionName { get; set; }
        public string OldSectionName { get; set; }
        public string OldDepartmentName { get; set; }
        public string NewDivisionName { get; set; }
        public string NewPositionName { get; set; }
        public string NewSectionName { get; set; }
        public string NewDepartmentName { get; set; }
        public int RequestsConditionCount { get; set; }
        public byte? OldGeneralTypeCode { get; set; }
        public byte? NewGeneralTypeCode { get; set; }
        public string OldGeneralTypeName { get; set; }
        public string NewGeneralTypeName { get; set; }
        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Organization structure entries tied to this transfer.
        /// </summary>
        public virtual List<ReplacementOrganizationStructureModel> ReplacementOrganizationStructures {  get; set; }
    }
}
