namespace Models.Common
{
    /// <summary>
    /// A privilege organization search as the common repositories read and save it.
    /// </summary>
    public class PrivilegeOrganizationSearch
    {
        public int? DepartmentCode { get; set; }

        public int? DepartmentOutOrgCode { get; set; }

        public int? DivisionCode { get; set; }

        public int? EmployeeCode { get; set; }

        public int? LocationCode { get; set; }

        public bool OutOrganization { get; set; }

        public int? SectionCode { get; set; }

        public int? SectionOutOrgCode { get; set; }

        public string UserEmployees { get; set; }

        public int? UserId { get; set; }

        public string UserLocations { get; set; }
    }
}
