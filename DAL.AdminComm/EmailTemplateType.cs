namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class EmailTemplateType
    {
        public int EmailTemplateTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? AppModuleCode { get; set; }
    }
}
