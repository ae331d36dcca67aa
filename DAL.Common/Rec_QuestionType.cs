namespace DAL.Common
{
    using System;

    public partial class Rec_QuestionType
    {
        public int QuestionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
