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

        public System.Collections.Generic.List<string> SectionCode { get; set; }

        public System.Collections.Generic.List<int> UserEmployees { get; set; }
        public System.Collections.Generic.List<string> DepartmentCode { get; set; }
        public System.Collections.Generic.List<string> DivisionCode { get; set; }
        public string SrchDivisionCode { get; set; }
        public string SrchDepartmentCode { get; set; }
        public string SrchSectionCode { get; set; }
        public byte? SrchGeneralTypeCode { get; set; }
        public System.Collections.Generic.List<byte> SrchUserLocations { get; set; }
        public System.Collections.Generic.List<int> UserEmployeesFullOption { get; set; }
        public System.Collections.Generic.List<string> Org4 { get; set; }
        public System.Collections.Generic.List<string> Org5 { get; set; }
        public System.Collections.Generic.List<string> Org6 { get; set; }
        public System.Collections.Generic.List<string> Org7 { get; set; }
        public System.Collections.Generic.List<string> Org8 { get; set; }
        public System.Collections.Generic.List<string> Org9 { get; set; }
    }
}
