/*
 * Maps one education entry of a recruit, linked by RecruitEmployeeCode. Country, faculty and
 * education status are required, while grade, graduation date, certificate path and description
 * are optional. Display names for status, country and grade, and a raw byte array, travel with the
 * row but carry no attributes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitEmployeeEducation", Schema = "dbo")]
    [PrimaryKey("RecruitEmployeeEducationCode")]
    public class RecruitEmployeeEducationModel : IAuditModel
    {
        public int? RecruitEmployeeEducationCode { get; set; }

        public int RecruitEmployeeCode { get; set; }

        /// <summary>
        /// As with EducationStatusCode, the Range starting at 1 is what rejects the unset int value
        /// 0.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "CountryLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CountryRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CountryRequired")]
        public int CountryCode { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "FacultyLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "FacultyRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "FacultyExceededMaxLength")]
        public string FacultyName { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "EducationStatusLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EducationStatusRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EducationStatusRequired")]
        public int EducationStatusCode { get; set; }

        /// <summary>
        /// Optional, so null passes, and no range check applies.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "GradeLabel")]
        public int? GradeCode { get; set; }

        /// <summary>
        /// The format shows only the year and the full month name, so the day of the month is not
        /// shown, even in edit mode.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "GraduationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy MMMM}")]
        public DateTime? GraduationDate { get; set; }

        /// <summary>
        /// No rule here ties TillNow to GraduationDate, so both may be set or both left empty.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "TillNowLabel")]
        public bool TillNow { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "CertificateFilePathLabel")]
        public string CertificateFilePath { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "DescriptionLabel")]
        [MaxLength(250, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "DescriptionExceededMaxLength")]
        public string Description { get; set; }

        public string EducationStatusName { get; set; }

        public string CountryName { get; set; }

        public string GradeName { get; set; }

        /// <summary>
        /// Raw file content kept beside CertificateFilePath; nothing here links the two or limits
        /// the size.
        /// </summary>
        public byte[] File { get; set; }
    }
}
