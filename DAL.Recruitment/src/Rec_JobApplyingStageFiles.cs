/*
 * Records one file name attached to an applicant stage record; only the name is kept, not the file
 * contents.
 */
namespace DAL.Recruitment
{
    public partial class Rec_JobApplyingStageFiles
    {
        public int JobApplyingStageFileCode { get; set; }
        public int JobApplyingStageCode { get; set; }
        public string FileName { get; set; }
        
        public virtual Rec_JobApplyingStages Rec_JobApplyingStages { get; set; }
    }
}
