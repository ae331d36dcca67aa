/*
 * One choice offered for a multiple-choice job question, linked to its question as master through
 * RecruitJobQuestionCode. It holds English and Arabic wording and a flag marking whether the
 * choice counts as true.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.Recruitment
{
    [Table("Rec_RecruitMultiChoiceAnswer", Schema = "dbo")]
    [PrimaryKey("RecruitMultiChoiceAnswerCode")]
    [MasterTable("Rec_RecruitJobQuestion", "dbo")]
    [MasterTableForeignKey("RecruitJobQuestionCode")]
    public class RecruitMultiChoiceAnswerModel : IAuditModel
    {
        public int RecruitMultiChoiceAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public Boolean IsTrue { get; set; }
    }
}
