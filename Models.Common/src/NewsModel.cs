namespace Models.Common
{
    /// <summary>
    /// A news as the common repositories read and save it.
    /// </summary>
    public class NewsModel
    {
        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int NewsCode { get; set; }
    }
}
