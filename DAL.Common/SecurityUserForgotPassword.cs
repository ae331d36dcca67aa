namespace DAL.Common
{
    using System;

    public partial class SecurityUserForgotPassword
    {
        public int ForgotPasswordId { get; set; }
        public int SecurityUserCode { get; set; }
        public int VercationCode { get; set; }
        public DateTime CreationDate { get; set; }
        public bool IsValidVercation { get; set; }
        public DateTime? ChangeValidUntilDate { get; set; }
    }
}
