using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A security user forgot password as the common repositories read and save it.
    /// </summary>
    public class SecurityUserForgotPasswordModel
    {
        public int ForgotPasswordId { get; set; }

        public int SecurityUserCode { get; set; }

        public int VercationCode { get; set; }

        public DateTime CreationDate { get; set; }

        public DateTime ChangeValidUntilDate { get; set; }

        public bool IsValidVercation { get; set; }
    }
}
