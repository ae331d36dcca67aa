namespace Models.Common
{
    /// <summary>
    /// An orientations question as the common repositories read and save it.
    /// </summary>
    public class OrientationsQuestionModel
    {
        public int? QuestionTypeCode { get; set; }
    }
}
