/*
 * Links one hiring detail to one required recruit file by their codes, with object references to
 * both that start null.
 */
namespace DAL.Recruitment
{
    public class Rec_HirinigRequiredFiles
    {
        public int HirinigRequiredFileCode { get; set; }
        public int HirinigDetailCode { get; set; }
        public int RecruitRequiredFileCode { get; set; }
        public virtual Rec_HirinigDetails Rec_HirinigDetails { get; set; }
        public virtual Rec_RecruitRequiredFiles Rec_RecruitRequiredFiles { get; set; }
    }
}
