using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A configuration update as the common repositories read and save it.
    /// </summary>
    public class ConfigurationUpdateModel
    {
        public int ID { get; set; }

        public int Number2 { get; set; }

        public DateTime? UpdateDate { get; set; }

        public int UpdateNumber { get; set; }
    }
}
