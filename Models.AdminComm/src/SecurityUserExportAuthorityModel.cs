/*
 * Maps a user-to-authority row in AC_SecurityUserExportAuthority, with authority name and serial
 * for display and a selection flag for lists.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("SecurityUserAuthorityCode")]
    [Table("AC_SecurityUserExportAuthority", Schema = "dbo")]
    public class SecurityUserExportAuthorityModel : IAuditModel
    {
        /// <summary>
        /// The key is a non-nullable int, so a new row starts at 0 rather than null.
        /// </summary>
        public int SecurityUserAuthorityCode { get; set; }
        public int SecurityUserCode { get; set; }             
        public int AuthorityCode { get; set; }

        public string AuthorityName { get; set; }

        public string AuthoritySerial { get; set; }
     

        /// <summary>
        /// IsSelected has no stored-column attribute and defaults to false.
        /// </summary>
        public bool IsSelected { get; set; }
   
      
      
    }
}
