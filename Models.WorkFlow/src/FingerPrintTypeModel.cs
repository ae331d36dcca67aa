/*
 * Defines a fingerprint request type that maps to WF_FingerPrintType with key FingerPrintTypeCode.
 * It holds English and Arabic names, a required monthly request limit and an optional daily one,
 * and flags for project-linked attendance, mandatory attachments and fingerprinting by project. It
 * also holds creation and modification audit fields. Name labels and messages come from
 * NewHireRequestRes and the rest from FingerPrintRequestRes.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_FingerPrintType", Schema = "dbo")]
    [PrimaryKey("FingerPrintTypeCode")]
    public class FingerPrintTypeModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so a type object can exist without a code.
        /// </summary>
        public int? FingerPrintTypeCode { get; set; }

        /// <summary>
        /// The name must be non-blank and at most 150 characters: a 150-character name passes, and
        /// a 151-character one fails with NameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = nameof(NewHireRequestRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.NameExceededMaxLength))]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = nameof(NewHireRequestRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }


  
        /// <summary>
        /// The monthly limit is required. The daily limit below is nullable and has no Required
        /// rule, so it may be left empty.
        /// </summary>
        [Display(ResourceType = typeof(FingerPrintRequestRes), Name = nameof(FingerPrintRequestRes.RequestMaxNumberInMonthLabel))]
        [Required(ErrorMessageResourceType = typeof(FingerPrintRequestRes), ErrorMessageResourceName = nameof(FingerPrintRequestRes.RequestMaxNumberInMonthRequired))]
        public int RequestMaxNumberInMonth { get; set; }


        [Display(ResourceType = typeof(FingerPrintRequestRes), Name = nameof(FingerPrintRequestRes.RequestMaxNumberPeDayLabel))]
        public int? RequestMaxNumberPeDay { get; set; }


        [Display(ResourceType = typeof(FingerPrintRequestRes), Name = nameof(FingerPrintRequestRes.IsAttendanceLinkedToProjectAndTasksLabel))]
        public bool IsAttendanceLinkedToProjectAndTasks { get; set; }
        /// <summary>
        /// Creator and creation time are non-nullable, while modifier and modification time are
        /// nullable.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        [Display(ResourceType = typeof(FingerPrintRequestRes), Name = nameof(FingerPrintRequestRes.AttachmentMandatoryLabel))]
        public bool IsAttachmentMandatory { get; set; }
        [Display(ResourceType = typeof(FingerPrintRequestRes), Name = nameof(FingerPrintRequestRes.FingerPrintByProjectLable))]
        public bool FingerPrintByProject { get; set; }
    }
}
