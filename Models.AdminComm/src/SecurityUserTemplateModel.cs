/*
 * Maps a user-to-template row in AC_SecurityUserTemplate, with user and template names for display
 * and a selection flag.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("SecurityUserTemplateCode")]
    [Table("AC_SecurityUserTemplate", Schema = "dbo")]
    public class SecurityUserTemplateModel : IAuditModel
    {
        public int SecurityUserTemplateCode { get; set; }
        public int SecurityUserCode { get; set; }
        /// <summary>
        /// Carries both a transaction template code and an email template type code side by side.
        /// </summary>
        public int TransactionTemplateCode { get; set; }
                public int EmailTemplateTypeCode { get; set; }
             
                public string SecurityUserName { get; set; }
        public string EmailTemplateName { get; set; }
        /// <summary>
        /// Marks whether the template is ticked in a list; defaults to false.
        /// </summary>
        public bool IsSelected { get; set; }
   
      
      
    }
}
