/*
 * Holds one mapping entry: a string code, names in two languages, and optional program, college
 * and department mapping codes.
 */
using Models.Base;

namespace Models.Common
{
    public class MappingDataModel
    {

        public string MappingDataCodeStr { get; set; }
        public string Name { get; set; }

        public string Arabic_Name { get; set; }
        public int? MappingCode { get; set; }
        public int? ProgramMappingCode { get; set; }
        public int? CollegeMappingCode { get; set; }
        public int? DepartmentMappingCode { get; set; }
    }
}
