namespace DALTATOArchitectureBase.Paging
{
    /// <summary>
    /// A column filter; Operator is one of eq, neq, lt, lte, gt, gte, contains, startswith.
    /// </summary>
    public class FilterObject
    {
        public string ColumnName { get; set; }

        public string Operator { get; set; }

        public object Value { get; set; }
    }
}
