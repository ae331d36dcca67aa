using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A password as the common repositories read and save it.
    /// </summary>
    public class PasswordModel
    {
        public DateTime? BirthDate { get; set; }

        public DateTime? HiringDate { get; set; }

        public string IdNumber { get; set; }

        public string PassportNum { get; set; }

        public string UserName { get; set; }

        public int? YearOfBirth { get; set; }
    }
}
