namespace DAL.Common
{
    using System;

    public partial class PositionsGroup
    {
        public int PositionGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool? Closed { get; set; }
    }
}
