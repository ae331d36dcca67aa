/*
 * Stores one level code for a security group as a SecurityGrouplevel row, a detail of
 * SecurityGroup through SecurityGroupCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [Table("SecurityGrouplevel", Schema = "dbo")]
    [PrimaryKey("SecurityGrouplevelCode")]
    [MasterTable("SecurityGroup", "dbo")]
    [MasterTableForeignKey("SecurityGroupCode")]
    public class SecurityGrouplevelsModel : IAuditModel
    {
        public int SecurityGrouplevelCode { get; set; }
        public int SecurityGroupCode { get; set; }
        /// <summary>
        /// A byte, so levels range from 0 to 255.
        /// </summary>
        public byte LevelCode { get; set; }
    }
}
