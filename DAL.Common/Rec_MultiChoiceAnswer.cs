namespace DAL.Common
{
    using System;

    public partial class Rec_MultiChoiceAnswer
    {
        public int QuestionTemplateCode { get; set; }
        public int? MultiChoiceAnswerCode { get; set; }
        public string AnswerDescription { get; set; }
        public bool IsTrue { get; set; }
    }
}
