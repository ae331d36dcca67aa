namespace DAL.WorkFlow
{
    using System;

    /// <summary>
    /// A row of the INV_StoreItemsData table (an item held in a store), read with Dapper.
    /// </summary>
    public partial class INV_StoreItemsData
    {
        public int StoreItemCode { get; set; }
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
    }
}
