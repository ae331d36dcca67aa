/*
 * Links one security group to one transaction type code. It is mapped to AC_SecurityGroupTransType
 * in schema dbo, with SecurityGroupCode pointing to the SecurityGroup master table.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [PrimaryKey("SecurityGroupTransTypeCode"), MasterTable("SecurityGroup", "dbo"), Table("AC_SecurityGroupTransType", Schema = "dbo"), MasterTableForeignKey("SecurityGroupCode")]

    public class SecurityGroupTransTypeModel : IAuditModel
    {
        public int SecurityGroupTransTypeCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int TransactionTypeCode { get; set; }
    }
}
