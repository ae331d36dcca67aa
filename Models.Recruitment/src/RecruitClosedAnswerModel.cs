/*
 * Stores a byte answer value for a recruit job question, mapped to Rec_RecruitClosedAnswer.
 * Rec_RecruitJobQuestion is named as its master table through RecruitJobQuestionCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitClosedAnswer", Schema = "dbo")]
    [PrimaryKey("RecruitClosedAnswerCode")]
    [MasterTable("Rec_RecruitJobQuestion", "dbo"), MasterTableForeignKey("RecruitJobQuestionCode")]
    public class RecruitClosedAnswerModel : Models.Base.IAuditModel
    {
        public int RecruitClosedAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public byte AnswerValue { get; set; }
        
    }
}
