namespace Models.Common
{
    /// <summary>
    /// A ranking answer as the common repositories read and save it.
    /// </summary>
    public class RankingAnswerModel
    {
        public int? RankingAnswerCode { get; set; }

        public string AnswerDescription { get; set; }

        public string AnswerDescription_Arabic { get; set; }

        public string RankingAnswerCorrect { get; set; }
    }
}
