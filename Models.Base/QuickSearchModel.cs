namespace Models.Base
{
    /// <summary>
    /// A search with one free text that replaces the field filters when IsQuickSearch is set.
    /// </summary>
    public class QuickSearchModel
    {
        public bool IsQuickSearch { get; set; }

        public string SrchQuickSearch { get; set; }
    }
}
