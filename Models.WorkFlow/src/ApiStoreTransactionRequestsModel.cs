/*
 * Carries a store transaction request as one object. It holds the same store, vendor, customer and
 * source-store codes as StoreTransactionRequestsModel, an optional customer record and a list of
 * item lines. It also has one set of item code, unit, quantity and cost fields, and no table
 * attributes of its own.
 */
using Models.Base;
using Models.BasicData;
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ApiStoreTransactionRequestsModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }

        [Display(ResourceType = typeof(PurchasesRequestRes), Name = "Store")]
        public int StoreCode { get; set; }

        [Display(ResourceType = typeof(PurchasesRequestRes), Name = "Vendor")]
        public int? VendorCode { get; set; }

        [Display(ResourceType = typeof(RequisitionFormRequestRes), Name = "Customer")]
        public int? CustomerCode { get; set; }

        [Display(ResourceType = typeof(PurchasesRequestRes), Name = "FromStoreCode")]
        public int? FromStoreCode { get; set; }

        public virtual CustomerModel WF_Customer { get; set; }

        public virtual List<StoreTransactionRequestsDetailsModel> StoreTransactionRequestsDetailsNavigation { get; set; }



        /// <summary>
        /// Single-item fields sit beside the detail list. Quantity and AverageCost are plain
        /// doubles that start at 0, while the item and unit codes are nullable.
        /// </summary>
        public int? ItemCode { get; set; }
        public int? UnitCode { get; set; }
        public double Quantity { get; set; }
        public double AverageCost { get; set; }
    }
}
