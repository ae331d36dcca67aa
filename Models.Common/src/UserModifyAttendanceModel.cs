using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// An user modify attendance as the common repositories read and save it.
    /// </summary>
    public class UserModifyAttendanceModel
    {
        public string CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }

        public DateTime? ModificationDate { get; set; }

        public string ModifiedBy { get; set; }

        public int SecurityUserCode { get; set; }

        public int UserModifyAttendanceCode { get; set; }
    }
}
