/*
 * Describes a request type: two validated names plus a set of per-type settings stored as plain
 * properties, with no logic of its own. Both names are required, capped at 100 characters, and
 * take their labels and messages from RequestTypeRes resources. ApiMasterRequestsModel reads
 * DisplayUserName through RequestTypeCodeNavigation to decide where the pending signer's name
 * comes from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow.ApiDto
{
    public class ApiRequestTypeModel
    {
        /// <summary>
        /// Nullable here, unlike the non-nullable id in RequestTypeListModel.
        /// </summary>
        public int? RequestTypeId { get; set; }

        /// <summary>
        /// A name of 101 characters fails validation with RequestTypeNameExceededMaxLength. An
        /// empty or missing name fails with RequestTypeNameRequired.
        /// </summary>
        [Display(ResourceType = typeof(RequestTypeRes),
        Name = "RequestTypeNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RequestTypeRes),
            ErrorMessageResourceName = "RequestTypeNameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(RequestTypeRes),
            ErrorMessageResourceName = "RequestTypeNameExceededMaxLength")]
        public string RequestTypeName { get; set; }

        [Display(ResourceType = typeof(RequestTypeRes),
        Name = "RequestTypeNameEnLabel")]
        [Required(ErrorMessageResourceType = typeof(RequestTypeRes),
            ErrorMessageResourceName = "RequestTypeNameEnRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(RequestTypeRes),
            ErrorMessageResourceName = "RequestTypeNameEnExceededMaxLength")]
        public string RequestTypeNameEn { get; set; }
        public bool IsEditable { get; set; }
        public bool IsUsed { get; set; }
        public bool IsApi { get; set; }
        public bool CanDelegation { get; set; }
        public bool FromEmployees { get; set; }
        public bool FromUsers { get; set; }
        public bool WorkedByDefaultContract { get; set; }
        public string SenderUserName { get; set; }
        public string SenderFrom { get; set; }
        public string SenderPassword { get; set; }
        public string SenderHostName { get; set; }
        public string SenderName { get; set; }
        public string EmployeeFilter { get; set; }
        public int SenderPort { get; set; }

        /// <summary>
        /// Both submit windows are nullable ints that carry only display labels. This class applies
        /// no range validation to them.
        /// </summary>
        [Display(ResourceType = typeof(RequestTypeRes),
        Name = "SubmitBeforRequestDateLabel")]
        public int? SubmitBeforRequestDate { get; set; }

        [Display(ResourceType = typeof(RequestTypeRes),
        Name = "SubmitAfterRequestDateLabel")]
        public int? SubmitAfterRequestDate { get; set; }
        /// <summary>
        /// When this is 0, UserPendingName reads the signer's employee record. Any other value
        /// makes it read the security user's own name.
        /// </summary>
        public byte DisplayUserName { get; set; }
        public bool HaveAttachment { get; set; }
        public virtual List<RequestTypeSubContractGroupModel> WFRequestTypeSubContractGroupNavigations { get; set; }
        public int? CategoryCode { get; set; }
        public int? RequestTypeGroupCode { get; set; }

        public bool SendEmailNotification { get; set; }

        public bool AsyncWhatsAppMessage { get; set; }
        public int RequsetPrint { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public bool? IsMasterRequest { get; set; }
        public string NotifSignCountAction { get; set; }
        public string NotifSignCountController { get; set; }
        public string NotifSignCountArea { get; set; }
        public string TestSendEmailTo { get; set; }
        public bool IsEnableSSL { get; set; }
        public bool WorkedByAssignmentContract { get; set; }
        public bool IsMobile { get; set; }
        public bool SendNotifToEmployee { get; set; }
        public bool IsAffectOnHR { get; set; }
        /// <summary>
        /// The monthly close date and its action fields stay null until they are set.
        /// </summary>
        public DateTime? MonthlyCloseDate { get; set; }
        public bool IsRequestClosed { get; set; }
        public bool IsSignatureClosed { get; set; }
        public int? MonthlyCloseActionBy { get; set; }
        public DateTime? MonthlyCloseActionDate { get; set; }
        public string Hint { get; set; }
        public string HintEn { get; set; }

        public bool IsArchive { get; set; }

        /// <summary>
        /// The terms files are kept per language as raw bytes, each with a separate file name
        /// string. Nothing in this class links a name to its content.
        /// </summary>
        public string TermsAndConditionsFileNameAr { get; set; }
        public string TermsAndConditionsFileNameEn { get; set; }
        public byte[] TermsAndConditionsFileEn { get; set; }
        public byte[] TermsAndConditionsFileAr { get; set; }
    }
}
