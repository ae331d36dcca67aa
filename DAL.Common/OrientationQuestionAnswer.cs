namespace DAL.Common
{
    using System;

    public partial class OrientationQuestionAnswer
    {
        public int OrientationCode { get; set; }
        public int EmployeCode { get; set; }
        public int? QuestionTemplateCode { get; set; }
        public string QuestionAnswer { get; set; }
        public bool IsTrue { get; set; }
        public string AnswerGrade { get; set; }
    }
}
