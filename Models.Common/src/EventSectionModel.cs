namespace Models.Common
{
    /// <summary>
    /// An event section as the common repositories read and save it.
    /// </summary>
    public class EventSectionModel
    {
        public int EventCode { get; set; }

        public bool IsSelected { get; set; }

        public string SectionCode { get; set; }

        public string SectionName { get; set; }
    }
}
