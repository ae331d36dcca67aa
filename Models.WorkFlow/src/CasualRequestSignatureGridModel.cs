/*
 * Flattened grid row that pairs one signature's key, outcome and comment with the request's event
 * dates, location, attendee count and approval names. Unlike ApiCasualRequestSignatureModel,
 * IsInverse here is a settable flag and is not derived from a comment, so whoever fills the row
 * must set it.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class CasualRequestSignatureGridModel
    {
        public int CasualRequestSignatureCode { get; set; }

        public int CasualRequestCode { get; set; }

        /// <summary>
        /// Signature outcome code, separate from the request-level DepartmentApproval below.
        /// </summary>
        public byte SignatureApprove { get; set; }

        /// <summary>
        /// Annotations match ApiCasualRequestModel, so the grid uses the same labels, yyyy-MM-dd
        /// format and messages.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventDateFromLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateFromRequired")]
        public DateTime EventDateFrom { get; set; }

        /// <summary>
        /// Nullable end date; Required rejects null whenever the row is validated.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventDateToLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateToRequired")]
        public DateTime? EventDateTo { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventLocationLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventLocationRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "AttendeesCountLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "AttendeesCountRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "AttendeesCountRange")]
        public int? AttendeesCount { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }


        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public string SignatureComment { get; set; }

        public byte MainType { get; set; }


        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }
        /// <summary>
        /// Must be assigned when the row is built; nothing in this class derives it.
        /// </summary>
        public bool IsInverse { get; set; }

    }
}
