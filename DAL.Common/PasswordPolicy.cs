namespace DAL.Common
{
    using System;

    public partial class PasswordPolicy
    {
        public int PasswordPolicyCode { get; set; }
        public string Description_English { get; set; }
        public string Description_Arabic { get; set; }
    }
}
