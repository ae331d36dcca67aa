namespace DAL.Common
{
    using System;

    public partial class OrientationsQuestion
    {
        public int OrientationCode { get; set; }
        public int? QuestionTemplateCode { get; set; }
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
        public int? FileCode { get; set; }
        public int? OrientationQuestionCode { get; set; }
    }
}
