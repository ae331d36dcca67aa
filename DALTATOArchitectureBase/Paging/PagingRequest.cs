namespace DALTATOArchitectureBase.Paging
{
    /// <summary>
    /// One page of a grid: Page counts from 1; a PageSize of 0 returns every row.
    /// </summary>
    public class PagingRequest
    {
        public int Page { get; set; } = 1;

        public int PageSize { get; set; }

        public SortObject[] Sort { get; set; }

        public FilterObject[] Filter { get; set; }
    }
}
