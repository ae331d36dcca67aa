namespace DAL.Common
{
    using System;

    public partial class TermsAndCondition
    {
        public int TermsAndConditionsId { get; set; }
        public bool IsRecruitment { get; set; }
        public bool Closed { get; set; }
        public string Subject { get; set; }
        public DateTime? CreationDate { get; set; }
        public string Attachment { get; set; }
    }
}
