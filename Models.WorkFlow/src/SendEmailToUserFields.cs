/*
 * Holds three user name strings, UserNameAr, UserNameEn and UserName, each with its display label
 * taken from WFCommonRes.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class SendEmailToUserFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = "UserNameArLabel")]
        public string UserNameAr { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "UserNameEnLabel")]
        public string UserNameEn { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "UserNameLabel")]
        public string UserName { get; set; }
    }
}
