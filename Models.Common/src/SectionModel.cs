/*
 * Describes one section keyed by a string code. It carries names, department and division codes as
 * strings, and optional manager, program, college and department mapping codes.
 */
using Models.Base;

namespace Models.Common
{
    public class SectionModel
    {
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DepartmentCode { get; set; }
        public string DivisionCode { get; set; }
        public int? ManagerCode { get; set; }
        public int? ProgramMappingCode { get; set; }
        public int? CollegeMappingCode { get; set; }
        public int? DepartmentMappingCode { get; set; }
    }
}
