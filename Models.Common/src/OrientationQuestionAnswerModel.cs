using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// An orientation question answer as the common repositories read and save it.
    /// </summary>
    public class OrientationQuestionAnswerModel
    {
        public string AnswerGrade { get; set; }

        public int? FileCode { get; set; }

        public string FileName { get; set; }

        public bool IsTrue { get; set; }

        public List<MultiChoiceAnswerModel> LstMultiChoiceAnswerModel { get; set; }

        public int? OrientationQuestionCode { get; set; }

        public string QuestionAnswer { get; set; }

        public string QuestionDescription { get; set; }

        public int? QuestionTemplateCode { get; set; }

        public int? QuestionTypeCode { get; set; }

        public List<RankingAnswerModel> RankingAnswers { get; set; }

        public List<RatingAnswerModel> RatingAnswers { get; set; }
    }
}
