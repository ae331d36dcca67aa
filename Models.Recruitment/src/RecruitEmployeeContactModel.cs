/*
 * Maps one contact entry of a recruit, linked by RecruitEmployeeCode, with a required contact type
 * and a required value of up to 250 characters. It also carries a display name for the type and
 * paging numbers, none of which have attributes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitEmployeeContact", Schema = "dbo")]
    [PrimaryKey("RecruitEmployeeContactCode")]
    public class RecruitEmployeeContactModel : IAuditModel
    {
        public int? RecruitEmployeeContactCode { get; set; }

        public int RecruitEmployeeCode { get; set; }

        /// <summary>
        /// The range starts at 1, so it rejects the unset value 0, which Required alone lets
        /// through on an int.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "ContactTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "ContactTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "ContactTypeRequired")]
        public int ContactTypeCode { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "ContactValueLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "ContactValueRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "ContactValueExceededMaxLength")]
        public string ContactValue { get; set; }

        /// <summary>
        /// Nothing here keeps IsDefault true on only one contact of a recruit.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "IsDefaultLabel")]
        public bool IsDefault { get; set; }

        public string ContactTypeName { get; set; }
        
        public int CurrentPageIndex { get; set; }

        public int PageCount { get; set; }
    }
}
