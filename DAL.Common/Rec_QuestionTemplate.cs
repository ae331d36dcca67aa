namespace DAL.Common
{
    using System;

    public partial class Rec_QuestionTemplate
    {
        public int QuestionTemplateCode { get; set; }
        public int? Rec_QuestionType { get; set; }
        public int? QuestionTypeCode { get; set; }
        public string QuestionDescription { get; set; }
    }
}
