/*
 * Describes a transaction status mapped to dbo.AC_TransactionStatus, with bilingual names, a color
 * and a visibility flag. Its display attributes supply labels from TransactionStatusRes, but none
 * of its properties has a validation rule, so any value, including null strings, passes.
 */
using Models.Base;
using Models.AdminComm.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionStatus", Schema = "dbo")]
    [PrimaryKey("TransactionStatusCode")]
    public class TransactionStatusModel : IAuditModel
    {
        public int? TransactionStatusCode { get; set; }

        [Display(ResourceType = typeof(TransactionStatusRes), Name = "NameLabel")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(TransactionStatusRes), Name = "Arabic_NameLabel")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(TransactionStatusRes), Name = "StatusColorLabel")]
        public string StatusColor { get; set; }


        public bool IsVisible { get; set; }


    }

}
