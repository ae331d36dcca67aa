/*
 * Maps one row of dbo.AC_EmpTransactionFile. Its attributes make EmpTransactionFileCode the key
 * and name AC_EmpTransaction, through EmpTransactionCode, as the master table.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_EmpTransactionFile", Schema = "dbo")]
    [PrimaryKey(nameof(EmpTransactionFileCode))]
    [MasterTable("AC_EmpTransaction", "dbo")]
    [MasterTableForeignKey(nameof(EmpTransactionCode))]
    public class EmpTransactionFileModel : IAuditModel
    {
        public int EmpTransactionFileCode { get; set; }
        public int EmpTransactionCode { get; set; }
        public string FilePath { get; set; }
        public bool IsVisible { get; set; }
        public byte[] Content { get; set; }
    }
}
