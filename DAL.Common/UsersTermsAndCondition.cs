namespace DAL.Common
{
    using System;

    public partial class UsersTermsAndCondition
    {
        public int TermsAndConditionId { get; set; }
        public int UserCode { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
        public string ToEmeil { get; set; }
        public virtual TermsAndCondition TermsAndCondition { get; set; }
        public bool SendDate { get; set; }
    }
}
