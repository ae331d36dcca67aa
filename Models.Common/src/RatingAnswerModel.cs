namespace Models.Common
{
    /// <summary>
    /// A rating answer as the common repositories read and save it.
    /// </summary>
    public class RatingAnswerModel
    {
        public int? RatingAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public int? RatingNumber { get; set; }

        public string RatingSymbolIcon { get; set; }
    }
}
