/*
 * Holds the store transaction part of a workflow request, mapped to
 * dbo.WF_StoreTransactionRequests. Its key, MasterRequestCode, is the same key as its master row
 * in WF_MasterRequests. It names a store and an optional vendor, customer and source store, and
 * keeps its item lines in WF_StoreTransactionRequestsDetails. It also has single-item code, unit,
 * quantity and cost fields. ApiStoreTransactionRequestsModel repeats these fields but gives the
 * detail list another name.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    [Table("WF_StoreTransactionRequests", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class StoreTransactionRequestsModel : IAuditModel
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

        public virtual List<StoreTransactionRequestsDetailsModel> WF_StoreTransactionRequestsDetails { get; set; }

        public int? ItemCode { get; set; }
        public int? UnitCode { get; set; }
        public double Quantity { get; set; }
        public double AverageCost { get; set; }
    }
}
