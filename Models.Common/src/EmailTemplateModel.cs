namespace Models.Common
{
    /// <summary>
    /// A mail template: its subject and body are filled for each mail.
    /// </summary>
    public class EmailTemplateModel
    {
        public int? EmailTemplateCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public int EmailTemplateTypeCode { get; set; }

        public string EmailTemplateTypeName { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public int JobTypeCode { get; set; }

        public int? SubjectAppendCode { get; set; }

        public string MessageTemplate { get; set; }

        public bool IsDefault { get; set; }

        public int RequestTypeCode { get; set; }
    }
}
