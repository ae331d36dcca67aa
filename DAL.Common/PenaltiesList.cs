namespace DAL.Common
{
    using System;

    public partial class PenaltiesList
    {
        public int PenaltyCategoryCode { get; set; }
        public int? PenaltyCode { get; set; }
    }
}
