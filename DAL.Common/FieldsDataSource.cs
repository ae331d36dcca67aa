namespace DAL.Common
{
    using System;

    public partial class FieldsDataSource
    {
        public int FieldsDataSourceCode { get; set; }
        public string FieldName { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        public string Action { get; set; }
        public string Area { get; set; }
        public string Controller { get; set; }
        public int? FieldDataType { get; set; }
    }
}
