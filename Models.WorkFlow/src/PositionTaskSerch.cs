/*
 * Adds name, position, department and task code filters to the quick search fields inherited from
 * QuickSearchModel.
 */
using Models.Base;

namespace Models.WorkFlow
{
    public class PositionTaskSerch : QuickSearchModel
    {
        public string SrchArabicName { get; set; }
        public string SrchName { get; set; }
        public string SrchPosition { get; set; }
        public string SrchDepartment { get; set; }
        public string TaskCode { get; set; }
    }
}
