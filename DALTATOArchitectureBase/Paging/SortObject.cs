namespace DALTATOArchitectureBase.Paging
{
    public enum SortDirection
    {
        Ascending = 0,
        Descending = 1,
        Asc = Ascending,
        Desc = Descending
    }

    public class SortObject
    {
        public string ColumnName { get; set; }

        public SortDirection SortDirection { get; set; }
    }
}
