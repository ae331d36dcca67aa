using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A change password as the common repositories read and save it.
    /// </summary>
    public class ChangePasswordModel
    {
        public string OldPassword { get; set; }

        public string Password { get; set; }

        public int? SecurityUserCode { get; set; }
    }
}
