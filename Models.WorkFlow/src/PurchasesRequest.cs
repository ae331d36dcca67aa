/*
 * Models consolidated purchases requests. A header is tied to a master request and has a required
 * shipment date. It has item lines with card, unit and quantity, links to the purchase requests it
 * brings together, and a grid row that adds the shipment date and whether a purchase order exists.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using Models.WorkFlow.ApiDto;
    using Models.WorkFlow.Resources;
    using System;
    using System.Collections.Generic;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    #region ConslidatedPurchasesRequestDetail Models
    public class ConslidatedPurchasesRequestDetailModel
    {
        public int? ConslidatedPurchasesRequestDetailCode { get; set; }
        public int? ConslidatedPurchasesRequestCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        /// <summary>
        /// Decimal, so fractional quantities in the item's unit are kept exactly.
        /// </summary>
        public decimal Quantity { get; set; }


        // Navigation 

        public String ItemNumber { get; set; }
        public String ItemName { get; set; }
        public String UnitName { get; set; }

        /// <summary>
        /// Back reference to the owning header, the reverse of its
        /// ConslidatedPurchasesRequestDetailNavigations list.
        /// </summary>
        public virtual ConslidatedPurchasesRequestModel ConslidatedPurchasesRequestCodeNavigation { get; set; }

    }
    #endregion


    #region ConslidatedPurchases Request Models
    public class ConslidatedPurchasesRequestModel
    {
        public int? MasterRequestCode { get; set; }


        /// <summary>
        /// The Required message reuses the RequestDateLabel resource from WFCommonRes, and edit
        /// fields show the date as year-month-day with dashes.
        /// </summary>
        [Display(ResourceType = typeof(PurchasesRequestRes), Name = "ShipmentDateLabel")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "RequestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ShipmentDate { get; set; }

        public string DisplayForList { get; set; }


        // Navigation Properties

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        /// <summary>
        /// Neither list is initialised here, so both stay null until loaded or set.
        /// </summary>
        public virtual List<PurchasesRequestModel> PurchasesRequestNavigations { get; set; }
        public virtual List<ConslidatedPurchasesRequestDetailModel> ConslidatedPurchasesRequestDetailNavigations { get; set; }


    }

    // Out Put model
    public class ConslidatedPurchasesRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {

        /// <summary>
        /// The grid row adds these two columns to the common master request grid columns it
        /// inherits.
        /// </summary>
        public DateTime ShipmentDate { get; set; }
        public Boolean HasPurchasesOrder { get; set; }

    }

    #endregion 
}
