/*
 * Ties a template to a byte level and a template type, with the type's name carried for display.
 */
namespace NotificationServiceModels
{
    public class EmailTemplateLevelModel
    {
        public int EmailTemplateLevelCode { get; set; }
        public int  EmailTemplateCode {get;set;}
        public byte LevelCode {get;set;}
        public int EmailTemplateTypeCode { get; set; }
        public string EmailTemplateTypeName { get; set; }
    }
}
