namespace Models.Common
{
    /// <summary>
    /// A common quick search as the common repositories read and save it.
    /// </summary>
    public class CommonQuickSearchModel
    {
        public bool IsQuickSearch { get; set; }

        public int? SrcCountryCode { get; set; }

        public int? SrchConditionCode { get; set; }

        public string SrchQuickSearch { get; set; }
    }
}
