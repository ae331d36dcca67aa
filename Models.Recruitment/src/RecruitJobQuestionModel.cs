/*
 * Maps a question attached to a recruit job to Rec_RecruitJobQuestion under Rec_RecruitJob, and
 * points to a question template through QuestionTemplateCode. Besides the stored columns, it
 * carries form state flags, the grade as both a number and text, and the template itself. It has
 * one answer list for each answer kind: closed, date range, number range, multiple choice, rating
 * and ranking. None of these lists is created here, so each one starts null.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJobQuestion", Schema = "dbo")]
    [PrimaryKey("RecruitJobQuestionCode")]
    [MasterTable("Rec_RecruitJob", "dbo")]
    [MasterTableForeignKey("RecruitJobCode")]
    public class RecruitJobQuestionModel : IAuditModel
    {
        public int RecruitJobQuestionCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int QuestionTemplateCode { get; set; }

        [Display(ResourceType = typeof(RecruitJobQuestionRes), Name = "QuestionTypeLabel")]
        public string QuestionTypeName { get; set; }

        [Display(ResourceType = typeof(RecruitJobQuestionRes), Name = "QuestionKindLabel")]
        public int? QuestionKind { get; set; }


        /// <summary>
        /// The two description labels come from QuestionTemplateRes rather than
        /// RecruitJobQuestionRes, so their keys must exist in that resource.
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "QuestionDescriptionEnLabel")]
        public string QuestionDescription { get; set; }

        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "QuestionDescriptionArLabel")]
        public string QuestionDescription_Arabic { get; set; }


        /// <summary>
        /// Nullable, so a missing grade passes. A grade that is given must be between 1 and 255, so
        /// 0 or 300 fails with QuestionGradeRange.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobQuestionRes), Name = "QuestionGradeLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(RecruitJobQuestionRes), ErrorMessageResourceName = "QuestionGradeRange")]
        public int? QuestionGrade { get; set; }
        public string QuestionGradeString { get; set; }
        public bool IsSelected { get; set; }
        public bool IsDisabled { get; set; }
        public int QuestionTypeCode { get; set; }
        public bool IsMandatoryQuestion { get; set; }
        public QuestionTemplateModel QuestionTemplate { get; set; }

        public List<RecruitClosedAnswerModel> Rec_RecruitClosedAnswer { get; set; }
        public List<RecruitDateRangeAnswerModel> Rec_RecruitDateRangeAnswer { get; set; }
        public List<RecruitNumRangeAnswerModel> Rec_RecruitNumRangeAnswer { get; set; }
        public List<RecruitMultiChoiceAnswerModel> Rec_RecruitMultiChoiceAnswer { get; set; }
        public List<RecruitRatingAnswerModel> Rec_RecruitRatingAnswer { get; set; }

        public List<RecruitRankingAnswerModel> Rec_RecruitRankingAnswer { get; set; }
        public bool IsAnswerChanged { get; set; }

        public bool IsQuestionHasAnswer { get; set; }
    }
}
