/*
 * Declares two localized labels, one from AuthorityRes for an authority and one from
 * TransactionRes for its content.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    public class TransactionContentFields
    {
        [Display(ResourceType = typeof(AuthorityRes), Name = "Authority")]
        public string Authority { get; set; }

        [Display(ResourceType = typeof(TransactionRes), Name = "ContantLabel")]
        public string AuthorityContent { get; set; }
    }
}
