namespace DAL.Common
{
    using System;

    public partial class Rec_QuestionTemplate
    {
        public int QuestionTemplateCode { get; set; }
        public virtual Rec_QuestionType Rec_QuestionType { get; set; }
        public int? QuestionTypeCode { get; set; }
        public string QuestionDescription { get; set; }
        public int? SystemMenuCode { get; set; }
        public byte QuestionKind { get; set; }
        public string QuestionDescription_Arabic { get; set; }
    }
}
