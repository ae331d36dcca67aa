namespace Models.Common
{
    /// <summary>
    /// A relative type as the common repositories read and save it.
    /// </summary>
    public class RelativeTypeModel
    {
        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public int RelativeTypeCode { get; set; }
    }
}
