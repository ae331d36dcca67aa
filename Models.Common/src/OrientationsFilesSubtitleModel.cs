namespace Models.Common
{
    /// <summary>
    /// A subtitle entry of an orientation file.
    /// </summary>
    public class OrientationsFilesSubtitleModel
    {
        public int OrientationFileCode { get; set; }

        public string FileName { get; set; }

        public int? LanguageId { get; set; }

        public int? FileTranslationCode { get; set; }
    }
}
