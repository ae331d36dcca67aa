/*
 * Links a security group to a general type code as a SecurityGroupGeneralType row under
 * SecurityGroup, joined through SecurityGroupCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [Table("SecurityGroupGeneralType", Schema = "dbo")]
    [PrimaryKey("SecurityGroupGeneralTypeCode")]
    [MasterTable("SecurityGroup", "dbo")]
    [MasterTableForeignKey("SecurityGroupCode")]
    public class SecurityGroupGeneralTypeModel : IAuditModel
    {
        public int SecurityGroupGeneralTypeCode { get; set; }
        public int SecurityGroupCode { get; set; }
        /// <summary>
        /// Byte type limits codes to 0–255.
        /// </summary>
        public byte GeneralTypeCode { get; set; }
    }
}
