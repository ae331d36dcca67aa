/*
 * Groups the section, department, division, Org4 and Org5 codes with a project code and an
 * optional location code.
 */
namespace Models.WorkFlow
{
    public class HierarchyRequestTrackModel
    {
        public string SectionCode { get; set; }
        public string Org4Code { get; set; }
        public string Org5Code { get; set; }
        public string DepartmentCode { get; set; }
        public string DivisionCode { get; set; }
        public int ProjectCode { get; set; }
        public byte? LocationCode { get; set; }
    }
}
