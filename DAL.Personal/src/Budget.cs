namespace DAL.Personal
{
    /// <summary>
    /// Budgeted and actual headcount of one position in one section (column Budget is Budget1 here).
    /// </summary>
    public partial class Budget
    {
        public string SectionCode { get; set; }
        public string PositionCode { get; set; }
        public int? Budget1 { get; set; }
        public int? Actual { get; set; }
    }
}
