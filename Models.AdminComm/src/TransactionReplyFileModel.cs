using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.AdminComm
{
    /// <summary>
    /// File row in dbo.AC_TransactionReplyFile, a child of AC_TransactionReply joined by
    /// TransactionReplyCode. It holds both a path and raw content, and neither is required.
    /// </summary>
    [Table("AC_TransactionReplyFile", Schema = "dbo")]
    [PrimaryKey("TransactionReplyFileCode")]
    [MasterTable("AC_TransactionReply", "dbo")]
    [MasterTableForeignKey("TransactionReplyCode")]
    public class TransactionReplyFileModel : IAuditModel
    {
        #region Properties

        /// <summary>
        /// Get or set TransactionReplyFileCode.
        /// </summary>
        public int TransactionReplyFileCode { get; set; }

        /// <summary>
        /// Get or set TransactionReplyCode.
        /// </summary>
        public int TransactionReplyCode { get; set; }

        /// <summary>
        /// Get or set File Path.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Get or set Content.
        /// </summary>
        public byte[] Content { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public TransactionReplyFileModel()
        {
        }

        #endregion Constructors
    }
}
