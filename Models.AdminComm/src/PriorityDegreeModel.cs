/*
 * Describes one priority degree mapped to dbo.AC_PriorityDegree: bilingual names, a duration with
 * its duration type, a color, and a group of reminder settings. Validation runs through
 * data-annotation attributes whose labels and messages come from PriorityDegreeRes. The reminder
 * fields are nullable ints marked Required, so a null in any of them fails validation while any
 * integer passes.
 */
using Models.Base;
using Models.AdminComm.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_PriorityDegree", Schema = "dbo")]
    [PrimaryKey("PriorityDegreeCode")]
    public class PriorityDegreeModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so an instance can exist without a code value.
        /// </summary>
        public int? PriorityDegreeCode { get; set; }

        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// The Range accepts 1 through 255, so 0, the default for an unset int, fails. For example,
        /// 255 passes, while 256 fails with the DurationRange message.
        /// </summary>
        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "DurationLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "DurationRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "DurationRange")]
        public int Duration { get; set; }


        /// <summary>
        /// The byte type already caps the value at 255, so the Range only rejects 0. That failure
        /// reports the DurationTypeRequired message, the same key the Required rule uses.
        /// </summary>
        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "DurationTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "DurationTypeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "DurationTypeRequired")]
        public byte DurationType { get; set; }


        /// <summary>
        /// It is required with no length or format rule, so any string that is not null, empty or
        /// only whitespace is accepted.
        /// </summary>
        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "DegreeColorLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "DegreeColorRequired")]
        public string DegreeColor { get; set; }

        /// <summary>
        /// The value is nullable so that Required can reject a missing value. No range is set, so 0
        /// or a negative number passes.
        /// </summary>
        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "TransactionReminderTimeLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "TransactionReminderTimeRequired")]
        public int? TransactionReminderTime { get; set; }

        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "ReminderTimeDurationTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "ReminderTimeDurationTypeRequired")]
        public int? ReminderTimeDurationType { get; set; }

        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "ReminderTimeDurationLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "ReminderTimeDurationRequired")]
        public int? ReminderTimeDuration { get; set; }

        /// <summary>
        /// Like the other reminder fields, it is required but has no bounds.
        /// </summary>
        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "ReminderTypeRepeatLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "ReminderTypeRepeatRequired")]
        public int? ReminderTypeRepeat { get; set; }
        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "ReminderDurationRepeatLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "ReminderDurationRepeatRequired")]
        public int? ReminderDurationRepeat { get; set; }

        /// <summary>
        /// It is a required nullable int with no range, validated the same way as the reminder
        /// fields above.
        /// </summary>
        [Display(ResourceType = typeof(PriorityDegreeRes), Name = "CalculationOfReminderDurationLabel")]
        [Required(ErrorMessageResourceType = typeof(PriorityDegreeRes), ErrorMessageResourceName = "CalculationOfReminderDurationRequired")]
        public int? CalculationOfReminderDuration { get; set; }
    }

}
