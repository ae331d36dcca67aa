/*
 * Plain lookup item for a parameter type holding a code, English and Arabic names, and an active
 * flag; it has no table mapping or validation rules.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Models.Recruitment
{
    public class ParameterTypeModel
    {
        public int ParameterTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsActive { get; set; }
    }
}
