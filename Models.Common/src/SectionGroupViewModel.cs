using Models.Base;

namespace Models.Common
{
    /// <summary>
    /// Pairs a section group code and name with an IsSelected flag, which defaults to false.
    /// </summary>
    public class SectionGroupViewModel
    {
        public int SectionGroupCode { get; set; }

        public string SectionGroupName { get; set; }

        public bool IsSelected { get; set; }
    }
}
