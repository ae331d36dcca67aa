/*
 * Maps one previous job of a recruit, linked by RecruitEmployeeCode. Company name, domain, size
 * and start date are required, while position, end date, salary figures and other details are
 * optional. Names for position, domain and size travel with the row without attributes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitEmployeeExperiance", Schema = "dbo")]
    [PrimaryKey("RecruitEmployeeExperianceCode")]
    public class RecruitEmployeeExperianceModel : IAuditModel
    {
        public int? RecruitEmployeeExperianceCode { get; set; }

        public int RecruitEmployeeCode { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "CompanyNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeExperianceRes), ErrorMessageResourceName = "CompanyNameRequired")]
        public string CompanyName { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "CompanyDomainLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeExperianceRes), ErrorMessageResourceName = "CompanyDomainRequired")]
        public int CompanyDomainCode { get; set; }

        /// <summary>
        /// Nullable, so Required rejects a missing size as null.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "CompanySizeLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeExperianceRes), ErrorMessageResourceName = "CompanySizeRequired")]
        public int? CompanySizeCode { get; set; }

        /// <summary>
        /// A string code with only a display label, so it may be left null.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "PositionLabel")]
        public string PositionCode { get; set; }
        
        /// <summary>
        /// Also nullable, so a missing start date fails Required instead of binding a default date.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "FromDateLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeExperianceRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime? FromDate { get; set; }
        
        /// <summary>
        /// Nothing here requires ToDate, checks it against FromDate or ties it to TillNow.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "ToDateLabel")]
        public DateTime? ToDate { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "TillNowLabel")]
        public bool TillNow { get; set; }
        
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "JobDescLabel")]
        public string JobDescription { get; set; }
        
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "JobNameLabel")]
        public string JobName { get; set; }
        
        public string PositionName { get; set; }
        
        public string CompanyDomainName { get; set; }

        /// <summary>
        /// Text for the size, kept apart from CompanySizeCode, with no attribute tying the two.
        /// </summary>
        public string CompanySize { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "IsHotelLabel")]
        public bool IsHotel { get; set; }
        
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "AreaLabel")]
        public string Area { get; set; }
        
        /// <summary>
        /// The money and count fields are nullable with no range checks, so null means not given
        /// and negative values are not rejected here.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "AverageServiceAllowanceLabel")]
        public double? AverageServiceAllowance { get; set; }
        
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "PreviousSalaryLAbel")]
        public double? PreviousSalary { get; set; }
        
        [Display(ResourceType = typeof(RecruitEmployeeExperianceRes), Name = "RoomNumberLabel")]
        public int? RoomNumber { get; set; }

        /// <summary>
        /// Optional job code with no attributes, separate from PositionCode, which is a string.
        /// </summary>
        public int? RecruitJobCode { get; set; }


    }
}
