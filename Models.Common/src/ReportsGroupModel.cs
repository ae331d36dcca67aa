namespace Models.Common
{
    /// <summary>
    /// A reports group as the common repositories read and save it.
    /// </summary>
    public class ReportsGroupModel
    {
        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int ReportGroupCode { get; set; }
    }
}
