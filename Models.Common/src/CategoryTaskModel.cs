using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A category task as the common repositories read and save it.
    /// </summary>
    public class CategoryTaskModel
    {
        public string Arabic_Name { get; set; }

        public int CategoryTaskCode { get; set; }

        public string CategoryTaskName { get; set; }

        public string Name { get; set; }

        public DateTime? SubmitBeforTaskDate { get; set; }
    }
}
