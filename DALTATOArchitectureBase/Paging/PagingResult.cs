using System.Collections.Generic;

namespace DALTATOArchitectureBase.Paging
{
    /// <summary>
    /// The rows of one page and the count of all rows that passed the filters.
    /// </summary>
    public class PagingResult<T>
    {
        public List<T> Items { get; set; } = new List<T>();

        public int Total { get; set; }
    }
}
