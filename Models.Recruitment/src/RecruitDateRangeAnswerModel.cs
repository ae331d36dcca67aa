/*
 * Date range answer for a job question, linked to its question as master through
 * RecruitJobQuestionCode. Both bounds are non-nullable dates, so each one always holds a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.Recruitment
{
    [Table("Rec_RecruitDateRangeAnswer", Schema = "dbo")]
    [PrimaryKey("RecruitDateRangeAnswerCode")]
    [MasterTable("Rec_RecruitJobQuestion", "dbo")]
    [MasterTableForeignKey("RecruitJobQuestionCode")]
    public class RecruitDateRangeAnswerModel : IAuditModel
    {
        public int RecruitDateRangeAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }
}
