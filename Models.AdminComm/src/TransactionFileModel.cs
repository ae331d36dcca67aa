/*
 * Maps one row of dbo.AC_TransactionFile, keyed by TransactionFileCode and declared as a child of
 * AC_Transaction through TransactionCode. Content holds the file bytes.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionFile", Schema = "dbo")]
    [PrimaryKey(nameof(TransactionFileCode))]
    [MasterTable("AC_Transaction", "dbo")]
    [MasterTableForeignKey(nameof(TransactionCode))]
    public class TransactionFileModel : IAuditModel
    {
        public int TransactionFileCode { get; set; }
        public int TransactionCode { get; set; }
        public string FilePath { get; set; }
        public bool FromEmpTrans { get; set; }

        public byte[] Content { get; set; }
    }
}
