namespace DAL.Common
{
    using System;

    public partial class Positions
    {
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? MappingCode { get; set; }
        public double? MinimumSalary { get; set; }
        public double? MaximumSalary { get; set; }
        public int? PositionGroupCode { get; set; }
    }
}
