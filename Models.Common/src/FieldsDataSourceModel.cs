namespace Models.Common
{
    /// <summary>
    /// A fields data source as the common repositories read and save it.
    /// </summary>
    public class FieldsDataSourceModel
    {
        public string Action { get; set; }

        public string Area { get; set; }

        public string Controller { get; set; }

        public string DescriptionAr { get; set; }

        public string DescriptionEn { get; set; }

        public int? FieldDataType { get; set; }

        public string FieldName { get; set; }
    }
}
