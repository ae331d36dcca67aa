/*
 * Describes one workflow request type as stored in the WF_RequestType table: its two names,
 * boolean switches for submission and behaviour, sender settings, submission-window limits,
 * notification options and monthly-close state. Only the two name properties carry validation,
 * each required and capped at 100 characters; every other field is accepted as given. Sub-contract
 * group rows hang off it through a navigation list.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    [Table("WF_RequestType", Schema = "dbo")]
    [PrimaryKey("RequestTypeId")]
    public class RequestTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable key, so an instance can exist with no id set.
        /// </summary>
        public int? RequestTypeId { get; set; }

        /// <summary>
        /// MaxLength 100 counts characters, so a 101-character name fails with the exceeded-length
        /// message.
        /// </summary>
        [Display(ResourceType = typeof(RequestTypeRes), Name = "RequestTypeNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RequestTypeRes), ErrorMessageResourceName = "RequestTypeNameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(RequestTypeRes), ErrorMessageResourceName = "RequestTypeNameExceededMaxLength")]
        public string RequestTypeName { get; set; }

        [Display(ResourceType = typeof(RequestTypeRes), Name = "RequestTypeNameEnLabel")]
        [Required(ErrorMessageResourceType = typeof(RequestTypeRes), ErrorMessageResourceName = "RequestTypeNameEnRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(RequestTypeRes), ErrorMessageResourceName = "RequestTypeNameEnExceededMaxLength")]
        public string RequestTypeNameEn { get; set; }

        public bool IsEditable { get; set; }

        public bool IsUsed { get; set; }

        public bool IsApi { get; set; }

        public bool CanDelegation { get; set; }

        public bool FromEmployees { get; set; }

        public bool FromUsers { get; set; }

        public bool WorkedByDefaultContract { get; set; }

        /// <summary>
        /// The sender fields are plain strings and SenderPort is a plain int, none of them
        /// validated here; an unset port is 0.
        /// </summary>
        public string SenderUserName { get; set; }

        public string SenderFrom { get; set; }

        public string SenderPassword { get; set; }

        public string SenderHostName { get; set; }

        public string SenderName { get; set; }

        public string EmployeeFilter { get; set; }

        public int SenderPort { get; set; }


        /// <summary>
        /// Nullable, unlike most settings here, so it can carry no value at all.
        /// </summary>
        [Display(ResourceType = typeof(RequestTypeRes), Name = "SubmitBeforRequestDateLabel")]
        public int? SubmitBeforRequestDate { get; set; }

        [Display(ResourceType = typeof(RequestTypeRes), Name = "SubmitAfterRequestDateLabel")]
        public int? SubmitAfterRequestDate { get; set; }
        public byte DisplayUserName { get; set; }
        public bool HaveAttachment { get; set; }

        /// <summary>
        /// Virtual list of sub-contract group rows; it stays null until something assigns or loads
        /// it.
        /// </summary>
        public virtual List<RequestTypeSubContractGroupModel> WF_RequestTypeSubContractGroups { get; set; }

        public int CategoryCode { get; set; }

        public int? RequestTypeGroupCode { get; set; }

        public bool SendEmailNotification { get; set; }

        public bool AsyncWhatsAppMessage { get; set; }

        public int RequsetPrint { get; set; }

        public bool SignatureRefusedComentMandatory { get; set; }

        public bool SignatureApprovedCommentMandatory { get; set; }

        /// <summary>
        /// Nullable&lt;bool&gt;, so it has three states: true, false or no value.
        /// </summary>
        public Nullable<bool> IsMasterRequest { get; set; }

        public string NotifSignCountAction { get; set; }

        public string NotifSignCountController { get; set; }

        public string NotifSignCountArea { get; set; }

        public string TestSendEmailTo { get; set; }

        public bool IsEnableSSL { get; set; }

        public bool WorkedByAssignmentContract { get; set; }

        public bool IsMobile { get; set; }

        public bool IsAffectOnHR { get; set; }

        public bool IsRequestClosed { get; set; }

        public bool IsSignatureClosed { get; set; }

        /// <summary>
        /// The three monthly-close fields are nullable and stay null until assigned.
        /// </summary>
        public int? MonthlyCloseActionBy { get; set; }

        public DateTime? MonthlyCloseActionDate { get; set; }

        public DateTime? MonthlyCloseDate { get; set; }
    }
}
