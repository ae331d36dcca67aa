namespace DAL.Common
{
    using System;

    public partial class Rec_RatingAnswer
    {
        public int QuestionTemplateCode { get; set; }
        public int? RatingAnswerCode { get; set; }
        public int? RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }
    }
}
