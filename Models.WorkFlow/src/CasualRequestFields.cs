/*
 * Holds the free-text fields of a casual event request together with signatory and receiver names
 * and a signature link, each labelled from the CasualRequestRes or WFCommonRes resource classes.
 * No validation attributes are applied, so dates and the attendee count are kept as plain strings
 * and any parsing or checking is left to the code that reads them.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class CasualRequestFields
    {
        [Display(ResourceType = typeof(Models.WorkFlow.Resources.CasualRequestRes), Name = "EventDateFromLabel")]
        public string EventDateFrom { get; set; }

        [Display(ResourceType = typeof(Models.WorkFlow.Resources.CasualRequestRes), Name = "EventDateFromLabel")]
        public string EventDateTo { get; set; }

        [Display(ResourceType = typeof(Models.WorkFlow.Resources.CasualRequestRes), Name = "EventLocationLabel")]
        public string EventLocation { get; set; }

        /// <summary>
        /// Stored as a string rather than a number, so no numeric range is enforced and any text is
        /// accepted.
        /// </summary>
        [Display(ResourceType = typeof(Models.WorkFlow.Resources.CasualRequestRes), Name = "AttendeesCountLabel")]
        public string AttendeesCount { get; set; }

        [Display(ResourceType = typeof(Models.WorkFlow.Resources.CasualRequestRes), Name = "CommentLabel")]
        public string Comment { get; set; }

        /// <summary>
        /// Signatory and receiver labels come from the shared WFCommonRes resources rather than
        /// CasualRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(Models.WorkFlow.Resources.WFCommonRes), Name = "SignatoryNameLabel")]
        public string SignatoryName { get; set; }

        [Display(ResourceType = typeof(Models.WorkFlow.Resources.WFCommonRes), Name = "SignatoryNameArLabel")]
        public string SignatoryNameAr { get; set; }

        [Display(ResourceType = typeof(Models.WorkFlow.Resources.WFCommonRes), Name = "ReceiverUserNameArLabel")]
        public string ReceiverUserNameAr { get; set; }

        [Display(ResourceType = typeof(Models.WorkFlow.Resources.WFCommonRes), Name = "ReceiverUserNameEnLabel")]
        public string ReceiverUserNameEn { get; set; }
        /// <summary>
        /// An attribute binds to the next member regardless of blank lines, so this Display label
        /// applies to SignatureLink.
        /// </summary>
        [Display(ResourceType = typeof(Models.WorkFlow.Resources.WFCommonRes), Name = "SignatureLink")]

        public string SignatureLink { get; set; }

    }
}
