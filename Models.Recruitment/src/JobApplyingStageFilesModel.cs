/*
 * File attached to a job applying stage, mapped to Rec_JobApplyingStageFiles. It can carry the
 * content both as a base64 string and as raw bytes.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobApplyingStageFiles", Schema = "dbo")]
    [PrimaryKey("JobApplyingStageFileCode")]
    public class JobApplyingStageFilesModel : Models.Base.IAuditModel
    {
        public int JobApplyingStageFileCode { get; set; }
        public int JobApplyingStageCode { get; set; }
        public string FileName { get; set; }
        public string Filebase64 { get; set; }
        public byte[] Content { get; set; }
    }
}
