/*
 * Maps a user-to-user-type row in AC_SecurityUserLevel, with the type name for display and a
 * selection flag.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("SecurityUserLevelCode")]
    [Table("AC_SecurityUserLevel", Schema = "dbo")]
    public class SecurityUserLevelModel : IAuditModel
    {
        /// <summary>
        /// The key is non-nullable, so an unsaved row reads 0.
        /// </summary>
        public int SecurityUserLevelCode { get; set; }
        public int SecurityUserCode { get; set; }             
        public int UserTypeCode { get; set; }
        [Display(ResourceType = typeof(Resources.UserAdminCommPrivilegeRes), Name = "UserTypeNameLabel")]
        public string UserTypeName { get; set; }
        /// <summary>
        /// Marks whether the user type is ticked in a list; defaults to false.
        /// </summary>
        public bool IsSelected { get; set; }
   
      
      
    }
}
