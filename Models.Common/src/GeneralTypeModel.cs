namespace Models.Common
{
    /// <summary>
    /// A general type of the lookups.
    /// </summary>
    public class GeneralTypeModel
    {
        public byte GeneralTypeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
