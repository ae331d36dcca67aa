namespace DAL.Common
{
    using System;

    public partial class EmailTemplateType
    {
        public int EmailTemplateTypeCode { get; set; }
        public int? AppModuleCode { get; set; }
        public virtual AppModule AppModule { get; set; }
        public int RequestTypeCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
