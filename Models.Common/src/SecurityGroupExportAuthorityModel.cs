/*
 * Links one security group to one authority code. The attributes map it to
 * AC_SecurityGroupExportAuthority in schema dbo, with SecurityGroupCode pointing to the
 * SecurityGroup master table.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [PrimaryKey("SecurityGroupAuthorityCode"), MasterTable("SecurityGroup", "dbo"), Table("AC_SecurityGroupExportAuthority", Schema = "dbo"), MasterTableForeignKey("SecurityGroupCode")]

    public class SecurityGroupExportAuthorityModel : IAuditModel
    {
        public int SecurityGroupAuthorityCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int AuthorityCode { get; set; }
    }
}
