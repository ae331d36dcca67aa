/*
 * Maps a file attached to a decision in AC_DecisionFile. It is tied to its parent AC_Decision row
 * by DecisionCode and holds both a path and raw byte content.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_DecisionFile", Schema = "dbo")]
    [PrimaryKey("DecisionFileCode")]
    [MasterTable("AC_Decision", "dbo")]
    [MasterTableForeignKey("DecisionCode")]
    public class DecisionFileModel : IAuditModel
    {
        public int DecisionFileCode { get; set; }
        public int DecisionCode { get; set; }
        public string FilePath { get; set; }
        public byte[] Content { get; set; }
    }
}
