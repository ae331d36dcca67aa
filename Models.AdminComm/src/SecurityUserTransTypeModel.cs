/*
 * Maps a user-to-transaction-type row in AC_SecurityUserTransType, with the type name for display
 * and a selection flag.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("SecurityUserTransTypeCode")]
    [Table("AC_SecurityUserTransType", Schema = "dbo")]
    public class SecurityUserTransTypeModel : IAuditModel
    {
        /// <summary>
        /// The key is non-nullable, so an unsaved row reads 0.
        /// </summary>
        public int SecurityUserTransTypeCode { get; set; }
        public int SecurityUserCode { get; set; }             
        public int TransactionTypeCode { get; set; }

        [Display(ResourceType = typeof(Resources.UserAdminCommPrivilegeRes), Name = "TransactionTypeNameLabel")]
        public string TransactionTypeName { get; set; }
        /// <summary>
        /// Marks whether the transaction type is ticked in a list; defaults to false.
        /// </summary>
        public bool IsSelected { get; set; }
   
      
      
    }
}
