namespace DAL.Common
{
    using System;

    public partial class EmailTemplateLevel
    {
        public int EmailTemplateLevelCode { get; set; }
        public byte? LevelCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public virtual EmailTemplateType EmailTemplateType { get; set; }
        public int EmailTemplateCode { get; set; }
        public virtual EmailTemplate EmailTemplate { get; set; }
    }
}
