namespace DAL.Common
{
    using System;

    public partial class OrientationsFilesSubtitle
    {
        public int OrientationFileCode { get; set; }
        public string FileName { get; set; }
        public int? LanguageId { get; set; }
        public int? FileTranslationCode { get; set; }
    }
}
