namespace DAL.Common
{
    using System;

    public partial class SystemLanguage
    {
        public int LanguageCode { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }
        public string Direction { get; set; }
        public bool IsActive { get; set; }
    }
}
