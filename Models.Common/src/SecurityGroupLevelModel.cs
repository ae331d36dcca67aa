/*
 * Links one security group to one user type code. It is mapped to AC_SecurityGroupLevel in schema
 * dbo, with SecurityGroupCode pointing to the SecurityGroup master table.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [PrimaryKey("SecurityGroupLevelCode"), MasterTable("SecurityGroup", "dbo"), Table("AC_SecurityGroupLevel", Schema = "dbo"), MasterTableForeignKey("SecurityGroupCode")]

    public class SecurityGroupLevelModel : IAuditModel
    {
        public int SecurityGroupLevelCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int UserTypeCode { get; set; }
    }
}
