/*
 * Number range answer for a job question, linked to its question as master through
 * RecruitJobQuestionCode. Either bound may be null, which leaves that side of the range unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.Recruitment
{
    [Table("Rec_RecruitNumRangeAnswer", Schema = "dbo")]
    [PrimaryKey("RecruitNumRangeAnswerCode")]
    [MasterTable("Rec_RecruitJobQuestion", "dbo")]
    [MasterTableForeignKey("RecruitJobQuestionCode")]
    public class RecruitNumRangeAnswerModel : IAuditModel
    {
        public int RecruitNumRangeAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public int? FromNumber { get; set; }
        public int? ToNumber { get; set; }
    }
}
