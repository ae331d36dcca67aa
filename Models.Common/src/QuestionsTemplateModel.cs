namespace Models.Common
{
    /// <summary>
    /// A questions template as the common repositories read and save it.
    /// </summary>
    public class QuestionsTemplateModel
    {
        public int? FileCode { get; set; }

        public bool IsSelect { get; set; }

        public string QuestionDescription { get; set; }

        public byte QuestionKind { get; set; }

        public int? QuestionTemplateCode { get; set; }

        public int? QuestionTypeCode { get; set; }

        public string QuestionTypeName { get; set; }
    }
}
