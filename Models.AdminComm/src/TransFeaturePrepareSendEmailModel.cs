/*
 * Pairs an email template with the authorities that a send-email form lists.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransFeaturePrepareSendEmailModel
    {
        public EmailTemplateModel EmailTemplate { get; set; }
        public List<AuthorityModel> AuthorityList { get; set; }
    }
}
