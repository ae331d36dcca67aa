namespace DAL.WorkFlow
{
    /// <summary>
    /// A row of the INV_Items table (items of the stores), read with Dapper.
    /// </summary>
    public partial class INV_Items
    {
        public int ItemCode { get; set; }
        public string ItemNumber { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ItemTypeCode { get; set; }
        public string Alternative_Code { get; set; }
        public int? CategoryCode { get; set; }
        public int? UnitCode { get; set; }
        public string DescriptionEnglish { get; set; }
        public string DescriptionArabic { get; set; }
        public string Group1 { get; set; }
        public string Group2 { get; set; }
        public string Group3 { get; set; }
        public string Group4 { get; set; }
        public string Group5 { get; set; }
        public string Group6 { get; set; }
        public double? Length { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public double? Weight { get; set; }
        public double? CustomsDuty { get; set; }
        public string Vendor { get; set; }
        public short? CostingMethod { get; set; }
        public short? InactiveFlag { get; set; }
        public string TaxCode { get; set; }
        public double? SalesComission { get; set; }
        public short? IsCopied { get; set; }
        public double? UserParam1 { get; set; }
        public double? UserParam2 { get; set; }
        public short? AdjPrice { get; set; }
        public byte? ForSale { get; set; }
        public byte? ForPuy { get; set; }
        public byte? ExpireRequired { get; set; }
    }
}
