using DALTATOArchitectureBase.Paging;

namespace Models.Base
{
    /// <summary>
    /// A search with one free text that replaces the field filters when IsQuickSearch is set, and
    /// the page of results it asks for.
    /// </summary>
    public class QuickSearchModel
    {
        public bool IsQuickSearch { get; set; }

        public string SrchQuickSearch { get; set; }

        public PagingRequest PagingRequest { get; set; }
    }
}
