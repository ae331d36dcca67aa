namespace Models.Common
{
    /// <summary>
    /// An email template level as the common repositories read and save it.
    /// </summary>
    public class EmailTemplateLevelModel
    {
        public int EmailTemplateCode { get; set; }

        public int EmailTemplateLevelCode { get; set; }

        public int EmailTemplateTypeCode { get; set; }

        public byte? LevelCode { get; set; }
    }
}
