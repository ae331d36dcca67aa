/*
 * Plain data models for store stock. An InvStoreItemsDataModel row holds one item's balances,
 * costs, reorder limits, four sales prices and status flags in one store, and points to its item
 * through INV_Items and to its store through INV_Stores. An InvStoresModel lists its rows in
 * INV_StoreItemsData. No logic runs here; callers fill and link the objects.
 */
using System;
using System.Collections.Generic;


namespace Models.WorkFlow
{
    public class InvStoreItemsDataModel
    {
        public int StoreItemCode { get; set; }
        /// <summary>
        /// StoreCode and ItemCode are nullable, so a row can exist with neither link set. Nothing
        /// here checks that StoreCode matches INV_Stores.StoreCode.
        /// </summary>
        public int? StoreCode { get; set; }
        public int? ItemCode { get; set; }
        public string ShelfLocation { get; set; }
        public double? ActualBalance { get; set; }
        public double? BeginningBlaance { get; set; }
        public double? BeginningCost { get; set; }
        public double? AverageCost { get; set; }
        public double? Reorder { get; set; }
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public double? SaleCommission { get; set; }
        public double? SalesPrice1 { get; set; }
        public double? SalesPrice2 { get; set; }
        public double? SalesPrice3 { get; set; }
        public double? SalesPrice4 { get; set; }
        public bool? Stopped { get; set; }
        public bool? UseBackOrder { get; set; }
        public bool? NegativeBalances { get; set; }
        public bool? TaxExemption { get; set; }
        public bool? Closed { get; set; }

        public double? LastCost { get; set; }

        public double? Reserved { get; set; }

        public string PriceCode { get; set; }

        public DateTime? Expire_Date { get; set; }

        /// <summary>
        /// These references stay null unless a caller assigns them; they are separate from the
        /// nullable StoreCode and ItemCode values.
        /// </summary>
        public virtual InvItemsModel INV_Items { get; set; }
        public virtual InvStoresModel INV_Stores { get; set; }



    }

    public class InvStoresModel
    {
        public int StoreCode { get; set; }
        public string StoreNumber { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string GLAccount { get; set; }
        public bool? Closed { get; set; }

        /// <summary>
        /// The list is not created here, so it is null until assigned and must be checked before it
        /// is enumerated.
        /// </summary>
        public virtual List<InvStoreItemsDataModel> INV_StoreItemsData { get; set; }
    }
  

}
