/*
 * Links one security user to a general type code as a SecUserGeneralType row, a detail of
 * SecurityUser through SecurityUserCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [Table("SecUserGeneralType", Schema = "dbo")]
    [PrimaryKey("SecUserGeneralTypeCode")]
    [MasterTable("SecurityUser", "dbo")]
    [MasterTableForeignKey("SecurityUserCode")]
    public class SecUserGeneralTypeModel : IAuditModel
    {
        public int SecUserGeneralTypeCode { get; set; }
        /// <summary>
        /// A byte, so codes run from 0 to 255.
        /// </summary>
        public byte GeneralTypeCode { get; set; }
        public int SecurityUserCode { get; set; }
    }
}
