/*
 * Pairs a string department code and name with an IsSelected flag, which defaults to false.
 */
using Models.Base;

namespace Models.Common
{
    public class DepartmentViewModel
    {
        public string DepartmentCode { get; set; }

        public string DepartmentName { get; set; }

        public bool IsSelected { get; set; }
    }
}
