namespace Models.Common
{
    /// <summary>
    /// A report country as the common repositories read and save it.
    /// </summary>
    public class ReportCountryModel
    {
        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int ReportCountryCode { get; set; }
    }
}
