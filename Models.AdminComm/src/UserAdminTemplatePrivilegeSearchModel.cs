/*
 * Holds the criteria for the email template privileges of a group or an optional user.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class UserAdminTemplatePrivilegeSearchModel
    {
        public int GroupId { get; set; }
        public int? UserId { get; set; }
        public List<SecurityUserTemplateModel> UserEmailTemplateLst { get; set; }
    }
}
