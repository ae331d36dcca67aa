/*
 * Ties one security user to one section and is mapped to table SecurityUserSection in schema dbo.
 * It carries display names, selection and full-option flags, a serial number, a location, a
 * salaries flag and a central code. Unlike SecurityUserLocationModel, it names no master table,
 * and its key is nullable.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [PrimaryKey("SecurityUserSectionCode"), Table("SecurityUserSection", Schema = "dbo")]
    public class SecurityUserSectionModel : IAuditModel
    {
        public int? SecurityUserSectionCode { get; set; }
        public int SecurityUserCode { get; set; }
        public string SectionCode { get; set; }
        public string SectionName { get; set; }
        public string UserName { get; set; }
        public string SectionNameAr { get; set; }
        public bool IsSelected { get; set; }
        public int SerialNo { get; set; }
        public bool FullOption { get; set; }
        public byte LocationCode { get; set; }
        public bool Salaries { get; set; }
        public string CentralCode { get; set; }
    }
}
