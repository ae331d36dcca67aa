using Models.Base;

namespace Models.Common
{
    /// <summary>
    /// Pairs a string section code and name with an IsSelected flag, which defaults to false.
    /// </summary>
    public class SectionViewModel
    {
        public string SectionCode { get; set; }

        public string SectionName { get; set; }

        public bool IsSelected { get; set; }
    }
}
