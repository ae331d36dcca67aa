/*
 * Holds a transaction's fields as preformatted strings, each labelled through a TransactionRes
 * resource, with no validation attributes. The date and priority are text here, so any formatting
 * happens before assignment.
 */
using Models.AdminComm.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.AdminComm
{
    public class TransactionFields
    {
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionEncodeLabel")]
        public string TransactionEncode { get; set; }
        /// <summary>
        /// Takes its caption from the AuthorityLabel key, not from a key named after the property.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "AuthorityLabel")]
        public string ReleaseAuthority { get; set; }
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionDateLabel")]
        public string TransactionDate { get; set; }
        [Display(ResourceType = typeof(TransactionRes), Name = "PriorityDegreeLabel")]
        public string PriorityDegree { get; set; }
        [Display(ResourceType = typeof(TransactionRes), Name = "SubjectLabel")]
        public string Subject { get; set; }
        [Display(ResourceType = typeof(TransactionRes), Name = "ActionTypeLabel")]
        public string ActionType { get; set; }
        [Display(ResourceType = typeof(TransactionRes), Name = "ExportToAuthorityLabel")]
        public string ExportToAuthority { get; set; }
        /// <summary>
        /// Captioned through the IsExternalLabel key, while the value itself is free text.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "IsExternalLabel")]
        public string TransactionKind { get; set; }
        [Display(ResourceType = typeof(TransactionRes), Name = "BodyLabel")]
        public string Body { get; set; }
    }
}
