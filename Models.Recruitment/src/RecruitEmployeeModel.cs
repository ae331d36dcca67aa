/*
 * Defines the data models for a recruitment candidate record, with validation driven by
 * DataAnnotations attributes whose labels and messages come from resource classes.
 * RecruitEmployeeModel is the entity mapped to dbo.Rec_RecruitEmployee. ApiRecruitEmployeeModel
 * repeats most of its fields with stricter rules, a password field and navigation properties to
 * related lookup records. ApiForeignerUserAndCandidatesCustom and AddCvOfflineModel wrap the API
 * model with a foreign user or a list of experiences so they travel as one object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Web.Mvc;
using Models.Base;
using Models.Base.Resources;
using Models.Common;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{
    #region RecruitEmployeeModel
    /// <summary>
    /// The Table attribute maps this class to dbo.Rec_RecruitEmployee, and PrimaryKey names
    /// RecruitEmployeeCode as the key column.
    /// </summary>
    [Table("Rec_RecruitEmployee", Schema = "dbo")]
    [PrimaryKey(new string[] { "RecruitEmployeeCode"})]
    public class RecruitEmployeeModel : IAuditModel
    {
        // A new instance holds 0 here until a key value is assigned.
        public int RecruitEmployeeCode { get; set; }

        // IdentityNumber is optional in this model; ApiRecruitEmployeeModel makes it required.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "IdentityNumberLabel")]
        public string IdentityNumber { get; set; }

        // BirthDate is nullable, so Required can fail when no date is given; DisplayFormat
        // renders, for example, 5 March 1990 as 1990-03-05, in edit mode as well as display.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "BirthDateLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "BirthDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? BirthDate { get; set; }

        // There is no Required here, and RangeAttribute treats null as valid, so a missing gender
        // passes; only a set value outside 1..2, such as 0 or 3, fails with the GenderRequired
        // message.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "GenderLabel")]
        [Range(1, 2, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "GenderRequired")]
        public byte? GenderCode { get; set; }

        // The byte defaults to 0, so Required alone cannot fail; Range 1..255 is what rejects an
        // unset nationality.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "NationalityLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NationalityRequired")]
        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NationalityRequired")]
        public byte NationalityCode { get; set; }

        // Same as NationalityCode: Required on a non-nullable int cannot fail, so the Range check
        // keeps 0 out.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "CountryLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CountryRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CountryRequired")]
        public int CountryCode { get; set; }

        // CityCode is optional here, while ApiRecruitEmployeeModel requires a city.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "CityLabel")]
        public int? CityCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "VisaStatusLabel")]
        public int? VisaStatusCode { get; set; }

        // MaritalCode carries no validation and is 0 when not set.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "MaritalLabel")]
        public byte MaritalCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "MilitaryLabel")]
        public byte? MilitaryCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "DrivingLicenseIssuePlaceLabel")]
        public string DrivingLicenseIssuePlace { get; set; }

        // CVFilePath and IdentityCardPath hold stored path strings; the file contents travel
        // separately in CvFile and IdentityCardFile.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "CVFilePathLabel")]
        public string CVFilePath { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "IdentityCardLabel")]
        public string IdentityCardPath { get; set; }
        // ForeignerUserCode has no attributes, so its value is never checked during validation and
        // is 0 when unset.
        public int ForeignerUserCode { get; set; } 

        // Name must be present and at most 150 characters; a 151-character name fails with
        // NameExceededMaxLength.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "PersonalPhotoLabel")]
        public string PersonalPhoto { get; set; }

        // EmailAddress treats null as valid, so Required is what rejects a missing email; a
        // present value must also fit within 250 characters and match the address format.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "EmailLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EmailRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EmailExceededMaxLength")]
        [EmailAddress(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string Email { get; set; }

        // PhoneNumber is required but has no length or format check.
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "PhoneNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "PhoneNumberRequired")]
        public string PhoneNumber { get; set; }

        // These name fields hold display text beside the matching codes and carry no validation
        // attributes.
        public string CountryName { get; set; }
        public string CityName { get; set; }
        public string VisaStatusName { get; set; }
        public string NationalityName { get; set; }
        public string MaritalStatusName { get; set; }
        public string MilitaryStatusName { get; set; }
        // Raw file bytes, kept apart from the path strings above.
        public byte[] CvFile { get; set; }
        public byte[] IdentityCardFile { get; set; }

        // MatchjobPercentage and AiApprovalStatus are nullable, so null stays distinct from a
        // value of 0.
        public double? MatchjobPercentage { get; set; } 
        public byte? AiApprovalStatus { get; set; }
        // These two strings start as string.Empty, so a new instance yields "" rather than null
        // for them.
        public string SmurmyCV { get; set; } = string.Empty;
        public string AiApprovalStatusName { get; set; } = string.Empty;
    } 
    #endregion

    #region ApiRecruitEmployee

    /// <summary>
    /// Compared with RecruitEmployeeModel, this model also requires IdentityNumber, GenderCode,
    /// CityCode and MaritalCode. It drops IdentityCardPath, the file byte arrays and the AI fields,
    /// and adds ForeignerUserPassword and navigation properties; it has no Table attribute.
    /// </summary>
    public class ApiRecruitEmployeeModel : IAuditModel
    {
        
        public int RecruitEmployeeCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "IdentityNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "IdentityNumberRequired")]
        public string IdentityNumber { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "BirthDateLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "BirthDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// GenderCode is required here but has no Range, so any non-null byte passes, including 0
        /// or 3.
        /// </summary>
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "GenderLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "GenderRequired")]
        public byte? GenderCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "NationalityLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NationalityRequired")]
        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NationalityRequired")]
        public byte NationalityCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "CountryLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CountryRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CountryRequired")]
        public int CountryCode { get; set; }

        /// <summary>
        /// Non-nullable int, so Required cannot fail; a missing city binds to 0, which the Range check rejects.
        /// </summary>
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "CityLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CityRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "CityRequired")]
        public int CityCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "VisaStatusLabel")]
        public int? VisaStatusCode { get; set; }

        /// <summary>
        /// Required on a non-nullable byte cannot fail, and there is no Range, so an unset 0 passes
        /// validation.
        /// </summary>
        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "MaritalLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "MaritalRequired")]
        public byte MaritalCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "MilitaryLabel")]
        public byte? MilitaryCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "DrivingLicenseIssuePlaceLabel")]
        public string DrivingLicenseIssuePlace { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "CVFilePathLabel")]
        public string CVFilePath { get; set; }

        /// <summary>
        /// Unlike the other codes, ForeignerUserCode has no validation attributes.
        /// </summary>
        public int ForeignerUserCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "PersonalPhotoLabel")]
        public string PersonalPhoto { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "EmailLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EmailRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "EmailExceededMaxLength")]
        [EmailAddress(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string Email { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeRes)), Name = "PhoneNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "PhoneNumberRequired")]
        public string PhoneNumber { get; set; }

        public string CountryName { get; set; }
        public string CityName { get; set; }
        public string VisaStatusName { get; set; }
        public string NationalityName { get; set; }
        public string MaritalStatusName { get; set; }
        public string MilitaryStatusName { get; set; }

        public string ForeignerUserPassword { get; set; }

        // Foreign key navigation
        public virtual CityModel CityNavigation { get; set; }
        /// <summary>
        /// The navigation properties are virtual, so a derived type can override them. Each sits
        /// beside a code field of the same subject, such as CountryNavigation beside CountryCode.
        /// </summary>
        public virtual CountryModel CountryNavigation { get; set; }
        public virtual ForeignerUserModel ForeignerUserNavigation { get; set; }
        public virtual MilitaryModel MilitaryNavigation { get; set; }
        public virtual NationalityModel NationalityNavigation { get; set; }
        public virtual VisaStatusModel VisaStatusNavigation { get; set; }
    }

    /// <summary>
    /// Pairs a foreign user with that user's candidate record in a single object.
    /// </summary>
    public class ApiForeignerUserAndCandidatesCustom
    {
        public ForeignerUserModel ForeignerUserNavigation { get; set; }
        public ApiRecruitEmployeeModel RecruitEmployeeNavigation { get; set; }
    }
    #endregion

    #region AddCvOfflineModel

    /// <summary>
    /// Bundles one candidate record with its experience entries; the list has no initializer, so it
    /// is null until assigned.
    /// </summary>
    public class AddCvOfflineModel
    {
        public ApiRecruitEmployeeModel RecruitEmployeeModel { get; set; }
        public IList<RecruitEmployeeExperianceModel> RecruitEmployeeExperianceModel { get; set; }
    }
    #endregion
}
