/*
 * Maps a hiring rejection reason to Rec_ReasonsRejectHiring and inherits audit fields from Audit.
 * It has an English name and an Arabic name, and both are required and limited in length.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using DALTATOArchitectureBase.Paging;

namespace Models.Recruitment
{
    [Table("Rec_ReasonsRejectHiring", Schema = "dbo")]
    [PrimaryKey("RejectHiringCode")]
    public class RejectHiringModel : Audit, IAuditModel
    {
        public int? RejectHiringCode { get; set; }

        /// <summary>
        /// Required rejects null or blank text. MaxLength counts characters, so a name of 100
        /// characters passes and one of 101 fails with NameExceededMaxLength; the Arabic name
        /// follows the same rule.
        /// </summary>
        [Display(ResourceType = typeof(RejectHiringRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RejectHiringRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(RejectHiringRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(RejectHiringRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RejectHiringRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(RejectHiringRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
