using System.Collections.Generic;
namespace Models.Common
{
    /// <summary>
    /// A privilege organization search as the common repositories read and save it.
    /// </summary>
    public class PrivilegeOrganizationSearch
    {
        public string DepartmentCode { get; set; }

        public string DepartmentOutOrgCode { get; set; }

        public string DivisionCode { get; set; }

        public int EmployeeCode { get; set; }

        public byte? LocationCode { get; set; }

        public bool OutOrganization { get; set; }

        public string SectionCode { get; set; }

        public string SectionOutOrgCode { get; set; }

        public List<int> UserEmployees { get; set; }

        public int? UserId { get; set; }

        public List<byte> UserLocations { get; set; }
    }
}
