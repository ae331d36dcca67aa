/*
 * Pairs a department group code and name with an IsSelected flag, which defaults to false.
 */
using Models.Base;

namespace Models.Common
{
    public class DepartmentGroupViewModel
    {
        public int DepartmentGroupCode { get; set; }

        public string DepartmentGroupName { get; set; }

        public bool IsSelected { get; set; }
    }
}
