/*
 * Defines an overtime event type record mapped to dbo.WF_OvertimeEventType with key EventTypeCode,
 * holding an English and an Arabic name.
 */
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_OvertimeEventType", Schema = "dbo")]
    [PrimaryKey("EventTypeCode")]
    public class OvertimeEventTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance can exist without a key value.
        /// </summary>
        public int? EventTypeCode { get; set; }
        /// <summary>
        /// Both names are required and capped at 150 characters; their labels and messages are
        /// looked up in NewHireRequestRes by property name.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = nameof(NewHireRequestRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.NameExceededMaxLength))]
        public string Name { get; set; }
        [Display(ResourceType = typeof(NewHireRequestRes), Name = nameof(NewHireRequestRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }
    }
}
