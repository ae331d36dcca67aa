/*
 * Holds the fields shared by every question template, maps them to the question template table and
 * inherits Audit. The closed, date-range and numeric-range subclasses each map their own answer
 * table keyed back here by QuestionTemplateCode. The closed and numeric ones add a Validate step
 * that needs a positive QuestionGrade when QuestionKind equals the Evaluated kind. Attributes here
 * reject a zero type or kind, cap both descriptions at 250 characters and keep a given grade
 * between 1 and 255. A null grade is left to those Validate steps.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_QuestionTemplate", Schema = "dbo")]
    [PrimaryKey("QuestionTemplateCode")]
    public class QuestionTemplateModel : Audit, IAuditModel
    {
        /// <summary>
        /// Nullable here, while MultiChoiceAnswerModel holds the same code as a plain int.
        /// </summary>
        public int? QuestionTemplateCode { get; set; }

        /// <summary>
        /// the type of the question 
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "QuestionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionTypeRequired")]
        public int QuestionTypeCode { get; set; }

        /// <summary>
        /// the kind of the question based on its usage
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "QuestionKindLabel")]
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionKindRequired")]
        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionKindRequired")]
        public int QuestionKind { get; set; }
        
        /// <summary>
        /// the question that is bein represented to the candidate to be answered
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "QuestionDescriptionEnLabel")]
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionDescriptionRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionDescriptionExceededMaxLength")]
        public string QuestionDescription { get; set; }

        /// <summary>
        /// the question that is bein represented to the candidate to be answered in Arabic
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "QuestionDescriptionArLabel")]
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionDescriptionArRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionDescriptionExceededMaxLength")]
        public string QuestionDescription_Arabic { get; set; }

        /// <summary>
        /// the grade that is going to be set in this question in case the question kind is Evaluated
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "QuestionGradeLabel")]
        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "QuestionGradeRange")]
        public int? QuestionGrade { get; set; }

        /// <summary>
        /// A name for the type kept beside QuestionTypeCode; it has no attributes, so validation
        /// ignores it.
        /// </summary>
        public string QuestionTypeName { get; set; }

        public bool IsQuestionUsed { get; set; }

        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "IsDefaultForNewJobLabel")]
        public bool IsDefaultForNewJob { get; set; }

        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "DefaultForAllTypesOfEvaluationLabel")]
        public bool IsDefaultForPMS { get; set; }

        /// <summary>
        /// Optional byte codes with display labels only: null means none chosen, and no range is
        /// checked.
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "ElementTypeLabel")]
        public byte? ElementTypeCode { get; set; }

        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "EvaluationTypeLabel")]
        public byte? EvaluationTypeCode { get; set; }

        /// <summary>
        /// The answer lists for the different question shapes all sit on the base type, so every
        /// subclass carries them. MultiChoiceQuestionTemplateModel adds its own separate
        /// MultiChoiceAnswers list beside this one.
        /// </summary>
        public List<MultiChoiceAnswerModel> LstMultiChoiceAnswerModel { get; set; }

        public List<QuestionTemplatePositionsModel> Rec_QuestionTemplatePositions { get; set; }

        public List<RatingAnswerModel> RatingAnswers { get; set; }

        public List<RankingAnswerModel> RankingAnswers { get; set; }

        /// <summary>
        /// Optional menu code with only a display label, so null passes validation.
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "SystemMenu")]
        public int? SystemMenuCode { get; set; }

        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "IsActive")]
        public bool IsActive { get; set; }

        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "IsMandatoryQuestionLabel")]
        public bool IsMandatoryQuestion { get; set; }

        /// <summary>
        /// Survey types and categories each come as a model list and a matching list of ids. The
        /// constructor creates none of these four, so all of them start null.
        /// </summary>
        public List<QuestionTemplateSurveyModel> QuestionTemplateSurveyType { get; set; }
        public List<int> SurveyTypesIds { get; set; }
        public List<QuestionTemplateSurveyCategoryModel> QuestionTemplateSurveyCategory { get; set; }
        public List<int> SurveyCategoriesIds { get; set; }
        /// <summary>
        /// Plain string with no attributes; NumRangeQuestionTemplateModel reports its
        /// missing-bounds error under this member name.
        /// </summary>
        public string QuestionAnswer { get; set; }

        /// <summary>
        /// Calls the Audit base constructor first, then gives the answer and position lists empty
        /// instances so callers can add items without null checks.
        /// </summary>
        public QuestionTemplateModel():base()
        {
            this.LstMultiChoiceAnswerModel = new List<MultiChoiceAnswerModel>();
            this.Rec_QuestionTemplatePositions = new List<QuestionTemplatePositionsModel>();
            this.RatingAnswers = new List<RatingAnswerModel>();
            this.RankingAnswers = new List<RankingAnswerModel>();
            this.Rec_QuestionTemplatePositions = new List<QuestionTemplatePositionsModel>();
        }
    }
}
