/*
 * One answer option for a ranking question template. Its English and Arabic text is checked by
 * data-annotation validation, and it also holds an integer RankingAnswerCorrect.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RankingAnswerModel
    {
        public int? RankingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }


        /// <summary>
        /// Required rejects null, empty or whitespace-only text. MaxLength allows up to 250
        /// characters, so a 251-character answer fails with the AnswerDescriptionExceededMaxLength
        /// message from QuestionTemplateRes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Models.Recruitment.Resources.QuestionTemplateRes)
            , ErrorMessageResourceName = "AnswerDescriptionRequired")]
        [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessageResourceType = typeof(Models.Recruitment.Resources.QuestionTemplateRes)
            , ErrorMessageResourceName = "AnswerDescriptionExceededMaxLength")]

        public string AnswerDescription { get; set; }


        /// <summary>
        /// The Arabic text has its own required message but reuses the English length message key.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Models.Recruitment.Resources.QuestionTemplateRes)
            , ErrorMessageResourceName = "AnswerDescriptionArabicRequired")]
        [System.ComponentModel.DataAnnotations.MaxLength(250, ErrorMessageResourceType = typeof(Models.Recruitment.Resources.QuestionTemplateRes)
            , ErrorMessageResourceName = "AnswerDescriptionExceededMaxLength")]
        public string AnswerDescription_Arabic { get; set; }
        public int RankingAnswerCorrect { get; set; }
    }
}
