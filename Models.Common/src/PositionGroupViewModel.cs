using Models.Base;

namespace Models.Common
{
    /// <summary>
    /// Pairs a position group code and name with an IsSelected flag, which defaults to false.
    /// </summary>
    public class PositionGroupViewModel
    {
        public int PositionGroupCode { get; set; }

        public string PositionGroupName { get; set; }

        public bool IsSelected { get; set; }
    }
}
