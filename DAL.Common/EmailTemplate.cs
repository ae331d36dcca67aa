namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class EmailTemplate
    {
        public EmailTemplate()
        {
            this.EmailTemplateLevels = new HashSet<EmailTemplateLevel>();
        }

        public int EmailTemplateCode { get; set; }
        public virtual EmailTemplateType EmailTemplateType { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public bool IsDefault { get; set; }
        public string MessageTemplate { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual ICollection<EmailTemplateLevel> EmailTemplateLevels { get; set; }
        public int JobTypeCode { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int? SubjectAppendCode { get; set; }
    }
}
