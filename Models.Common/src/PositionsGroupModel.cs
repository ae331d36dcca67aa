namespace Models.Common
{
    /// <summary>
    /// A group of positions.
    /// </summary>
    public class PositionsGroupModel
    {
        public int PositionGroupCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
