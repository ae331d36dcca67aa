/*
 * Maps AC_SecurityGroupTemplate, where each row pairs a security group with a transaction template
 * and an email template type.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_SecurityGroupTemplate", Schema = "dbo")]
    [PrimaryKey("SecurityGroupTemplateCode")]
    public class SecurityGroupTemplateModel : IAuditModel
    {
        public int SecurityGroupTemplateCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int TransactionTemplateCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
    }
}
