/*
 * Lookup entry for a required file, with English and Arabic names that are both required and
 * limited to 150 characters. It also holds an optional description, a hiring flag, and an
 * attachment stored as a file name plus its raw bytes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Models.Recruitment
{
    [Table("Rec_RecruitRequiredFiles", Schema = "dbo")]
    [PrimaryKey("RecruitRequiredFileCode")]
    public class RecruitRequiredFileModel : Audit,IAuditModel
    {
        /// <summary>
        /// Nullable, so an entry can be held without a code.
        /// </summary>
        public Nullable<int> RecruitRequiredFileCode { get; set; }

        [Display(ResourceType = typeof(RecruitRequiredFileRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitRequiredFileRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(RecruitRequiredFileRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(RecruitRequiredFileRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitRequiredFileRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(RecruitRequiredFileRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(RecruitRequiredFileRes), Name = "DescriptionLabel")]
        public string Description { get; set; }

        /// <summary>
        /// FileName and Content together hold the attachment: the name as text and the file's
        /// bytes, both of which may be null when nothing is attached.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobRes), Name = "AttachmentLabel")]
        public string FileName { get; set; }

        public bool IsForHirinig { get; set; }

        public Byte[] Content { get; set; }
    }
}
