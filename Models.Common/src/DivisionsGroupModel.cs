namespace Models.Common
{
    /// <summary>
    /// A divisions group as the common repositories read and save it.
    /// </summary>
    public class DivisionsGroupModel
    {
        public string Arabic_Name { get; set; }

        public int DivisionGroupCode { get; set; }

        public string Name { get; set; }
    }
}
