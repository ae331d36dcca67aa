/*
 * Maps a visa status to Rec_VisaStatus and inherits audit fields from Audit. Its nullable code is
 * the key, and both names are required, with display names and messages taken from VisaStatusRes.
 */
using Models.Base;
using Models.Common;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_VisaStatus", Schema = "dbo")]
    [PrimaryKey("VisaStatusCode")]
    public class VisaStatusModel : Audit, IAuditModel
    {
        public int? VisaStatusCode { get; set; }

        /// <summary>
        /// Each name must be non-blank and at most 100 characters, so a name of 101 characters
        /// fails with NameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(VisaStatusRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(VisaStatusRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(VisaStatusRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(VisaStatusRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(VisaStatusRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(VisaStatusRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

    }
}
