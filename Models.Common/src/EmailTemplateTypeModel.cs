namespace Models.Common
{
    /// <summary>
    /// A type of mail template, such as the mails of one module.
    /// </summary>
    public class EmailTemplateTypeModel
    {
        public int EmailTemplateTypeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public int? AppModuleCode { get; set; }
    }
}
