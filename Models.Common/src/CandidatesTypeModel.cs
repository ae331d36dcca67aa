namespace Models.Common
{
    /// <summary>
    /// A candidates type as the common repositories read and save it.
    /// </summary>
    public class CandidatesTypeModel
    {
        public string Arabic_Name { get; set; }

        public int CandidatesTypeCode { get; set; }

        public string Name { get; set; }
    }
}
