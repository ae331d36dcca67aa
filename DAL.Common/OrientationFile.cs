namespace DAL.Common
{
    using System;

    public partial class OrientationFile
    {
        public int OrientationFileCode { get; set; }
        public int OrientationCode { get; set; }
        public string FileDescriptionEn { get; set; }
        public string FileDescriptionAr { get; set; }
        public string FileName { get; set; }
    }
}
