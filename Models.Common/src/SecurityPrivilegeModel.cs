/*
 * Describes one privilege by an int ID, Arabic and English descriptions, an optional system menu
 * code and an optional byte privilege type.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    public class SecurityPrivilegeModel
    {

        public int ID { get; set; }

        public string DescriptionAR { get; set; }
        public string DescriptionEN { get; set; }
        public int? SystemMenuCode { get; set; }
        public byte? PrivilegeType { get; set; }
    }
}
