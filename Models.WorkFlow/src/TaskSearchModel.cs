/*
 * Adds optional task category and date filters to QuickSearchModel.
 */
using System;

namespace Models.WorkFlow
{
    public class TaskSearchModel: Models.Base.QuickSearchModel
    {
        public int? SrchCategoryTaskCode { get; set; }
        public DateTime? SrchDate { get; set; }
    }
}
