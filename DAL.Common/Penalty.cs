namespace DAL.Common
{
    using System;

    public partial class Penalty
    {
        public int PenaltyCode { get; set; }
        public int EmployeeCode { get; set; }
        public DateTime? Date { get; set; }
    }
}
