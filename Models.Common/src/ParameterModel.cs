namespace Models.Common
{
    /// <summary>
    /// A parameter as the common repositories read and save it.
    /// </summary>
    public class ParameterModel
    {
        public int? DataType { get; set; }

        public string DescriptionAr { get; set; }

        public string DescriptionEn { get; set; }

        public int? LookupTableId { get; set; }

        public int ParameterCode { get; set; }

        public string ParameterName { get; set; }
    }
}
