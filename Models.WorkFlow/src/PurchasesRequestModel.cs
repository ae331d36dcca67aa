/*
 * Purchases request detail keyed by MasterRequestCode. It has a required cost center and shipment
 * date, and navigations to its master request and its item lines. PurchasesRequestOutPutGridModel
 * adds only the cost center and shipment date to the shared grid columns.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class PurchasesRequestModel 
    {
        public int? MasterRequestCode { get; set; }

        [Display(ResourceType = typeof(PurchasesRequestRes), Name = "CostCenterCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PurchasesRequestRes), ErrorMessageResourceName = "ChoseCostCenterMsg")]
        public int CostCenterCode { get; set; }

        /// <summary>
        /// Shown and edited in year-month-day form.
        /// </summary>
        [Display(ResourceType = typeof(PurchasesRequestRes), Name = "ShipmentDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "RequestDateLabel")]
        public DateTime ShipmentDate { get; set; }
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        /// <summary>
        /// Holds the item lines; each line points back here through PurchasesRequestCodeNavigation.
        /// </summary>
        public virtual List<PurchasesRequestDetailsModel> PurchasesRequestDetailNavigations { get; set; }


        #region View Model
        /// <summary>
        /// Grouped under View Model, this holds the text used when the request appears in a list.
        /// </summary>
        public string DisplayForList { get; set; }
        #endregion
    }
    public class PurchasesRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public int CostCenterCode { get; set; }
        public DateTime ShipmentDate { get; set; }
    }
}
