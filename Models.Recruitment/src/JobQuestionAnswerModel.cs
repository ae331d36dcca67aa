/*
 * Maps one row of dbo.Rec_RecruitJobAnswer: the answer given by ForeignerUserCode to
 * QuestionTemplateCode on RecruitJobCode, with an optional grade and IsTrue flag.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Models.Recruitment
{
    [Table("Rec_RecruitJobAnswer", Schema = "dbo")]
    [PrimaryKey("RecruitJobAnswerCode")]
    public class JobQuestionAnswerModel : IAuditModel
    {
        public int? RecruitJobAnswerCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        /// <summary>
        /// Only the answer text is validated; null or blank text fails with the QuestionTemplateRes
        /// message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionAnswerRequired")]
        public string QuestionAnswer { get; set; }
        public int? AnswerGrade { get; set; }
        public bool? IsTrue { get; set; }
        public int QuestionTypeCode { get; set; }
    }
}
