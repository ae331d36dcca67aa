namespace Models.Common
{
    /// <summary>
    /// A quality standard as the common repositories read and save it.
    /// </summary>
    public class QualityStandardModel
    {
        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int QualityStandardCode { get; set; }
    }
}
