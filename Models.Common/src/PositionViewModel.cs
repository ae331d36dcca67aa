using Models.Base;

namespace Models.Common
{
    /// <summary>
    /// Pairs a string position code and name with an IsSelected flag, which defaults to false.
    /// </summary>
    public class PositionViewModel
    {
        public string PositionCode { get; set; }

        public string PositionName { get; set; }

        public bool IsSelected { get; set; }
    }
}
