namespace Models.Common
{
    /// <summary>
    /// A company regulation as the common repositories read and save it.
    /// </summary>
    public class CompanyRegulationModel
    {
        public int CompanyRegulationCode { get; set; }

        public string FilePath { get; set; }
    }
}
