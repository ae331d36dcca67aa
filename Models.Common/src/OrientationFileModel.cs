/*
 * Describes one file attached to an orientation: its file name, descriptions in two languages, the
 * owning OrientationModel, and its subtitle records.
 */
using Models.Base;
using System.Collections.Generic;

namespace Models.Common
{
    public class OrientationFileModel
    {
        public int OrientationFileCode { get; set; }

        public int OrientationCode { get; set; }

        public string FileName { get; set; }

        public string FileDescriptionEn { get; set; }

        public string FileDescriptionAr { get; set; }

        public virtual OrientationModel Orientation { get; set; }

        /// <summary>
        /// May be null until it is assigned or loaded.
        /// </summary>
        public virtual ICollection<OrientationsFilesSubtitleModel> OrientationsFilesSubtitles { get; set; }
    }
}
