/*
 * Maps one row of dbo.Rec_RecruitEmployeeReference, a reference person for the recruit employee
 * with RecruitEmployeeCode: name and phone are required, job description and email are optional.
 * Messages come from RecruitEmployeeRes except the email format error, which uses
 * ValidationMessageRes.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.Recruitment
{
    [Table("Rec_RecruitEmployeeReference", Schema = "dbo")]
    [PrimaryKey("RecruitEmployeeReferenceCode")]
    public class RecruitEmployeeReferenceModel : IAuditModel
    {
        public int? RecruitEmployeeReferenceCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "ReferenceNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "ReferenceNameRequired")]
        public string ReferenceName { get; set; }
        /// <summary>
        /// Required checks only presence; no format rule applies, so any non-blank text is accepted
        /// as a phone number.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "PhoneNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "PhoneNumberRequired")]
        public string PhoneNumber { get; set; }
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "JobDescriptionLabel")]
        public string JobDescription { get; set; }
        /// <summary>
        /// Email is optional, since null passes both MaxLength and EmailAddress, while a given
        /// value must fit in 250 characters and match the address format.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "EmailLabel")]
        [MaxLength(250, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EmailExceededMaxLength")]
        [EmailAddress(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string Email { get; set; }
    }
}
