namespace DAL.Common
{
    using System;

    public partial class Rec_RankingAnswer
    {
        public int QuestionTemplateCode { get; set; }
        public int? RankingAnswerCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public string RankingAnswerCorrect { get; set; }
    }
}
