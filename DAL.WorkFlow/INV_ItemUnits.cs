namespace DAL.WorkFlow
{
    /// <summary>
    /// A row of the INV_ItemUnits table (units of measure), read with Dapper.
    /// </summary>
    public partial class INV_ItemUnits
    {
        public int UnitCode { get; set; }
        public string UnitNumber { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string LinkedGaugeCode { get; set; }
        public double? LinkFactor { get; set; }
        public byte? Closed { get; set; }
    }
}
