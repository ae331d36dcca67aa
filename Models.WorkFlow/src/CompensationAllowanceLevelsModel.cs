/*
 * Maps a row of the dbo.WF_CompensationAllowanceLevels table. Rows are keyed by
 * CompensationAllowanceLevelCode and tied through CompensationAllowanceTypeCode to the
 * WF_CompensationAllowanceTypes master table, with a one-byte level number.
 */
namespace Models.WorkFlow
{
    using System.ComponentModel.DataAnnotations.Schema;
    using Models.Base;
    [Table("WF_CompensationAllowanceLevels", Schema = "dbo")]  
    [PrimaryKey("CompensationAllowanceLevelCode")]
    [MasterTable("WF_CompensationAllowanceTypes", "dbo")]
    [MasterTableForeignKey("CompensationAllowanceTypeCode")]
    public class CompensationAllowanceLevelsModel : IAuditModel
    {
        public int CompensationAllowanceLevelCode { get; set; }
        public int CompensationAllowanceTypeCode { get; set; }
        public byte LevelCode { get; set; }


    }
}
