namespace Models.Common
{
    /// <summary>
    /// A sections group as the common repositories read and save it.
    /// </summary>
    public class SectionsGroupModel
    {
        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int SectionGroupCode { get; set; }
    }
}
