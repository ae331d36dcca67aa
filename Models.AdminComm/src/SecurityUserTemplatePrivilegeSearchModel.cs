/*
 * Holds the criteria for looking up template privileges: a location, a list of group ids, a
 * transaction template and an email template type.
 */
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class SecurityUserTemplatePrivilegeSearchModel
    {
        public int LocationCode { get; set; }
        public List<int> GroupIdz { get; set; }
        public int TransactionTemplateCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
    }
}
