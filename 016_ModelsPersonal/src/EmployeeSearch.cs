using Models.Base;

namespace Models.Personal
{
    /// <summary>
    /// The filters of an employee search.
    /// </summary>
    public class EmployeeSearch : QuickSearchModel
    {
        public int? EmpCode { get; set; }

        public byte? LocationCode { get; set; }

        public string SectionCode { get; set; }

        public System.Collections.Generic.List<int> UserEmployees { get; set; }
    }
}
