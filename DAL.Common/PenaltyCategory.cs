namespace DAL.Common
{
    using System;

    public partial class PenaltyCategory
    {
        public int PenaltyCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
