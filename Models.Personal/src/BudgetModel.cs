namespace Models.Personal
{
    /// <summary>
    /// A budget of positions.
    /// </summary>
    public class BudgetModel
    {
        public string SectionCode { get; set; }

        public string PositionCode { get; set; }

        public int? Budget1 { get; set; }

        public int? Actual { get; set; }
    }
}
