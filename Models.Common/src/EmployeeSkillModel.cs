/*
 * Records one employee's rating for a skill type as a percentage, with audit fields, navigation
 * objects, display names, a selection flag and a nested list of the same type. Labels and messages
 * come from RecruitEmployeeSkillRes.
 */
using Models.Base;
using Models.BasicData;
using Models.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class EmployeeSkillModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so a skill record can exist without its own code.
        /// </summary>
        public int? EmployeeSkillCode { get; set; }

        [Display(ResourceType = typeof(RecruitEmployeeSkillRes), Name = "SkillTypeLabel")]
        public int SkillTypeCode { get; set; }

        /// <summary>
        /// RequiredAttribute only rejects null, so on this non-nullable int an unassigned value of
        /// 0 passes the attribute check.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeSkillRes), Name = "EmployeeNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeSkillRes), ErrorMessageResourceName = "MsgEmployeeNameRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Nullable and has no range attribute, so any double or no value is accepted.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeSkillRes), Name = "PercentageLabel")]
        public double? Percentage { get; set; }

        public int CreatedBy { get; set; }

        public DateTime CreationDate { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }
        public EmployeeModel Employee { get; set; }
        public SkillTypeModel SkillsType { get; set; }
        /// <summary>
        /// A list of the same type, which lets one instance carry several skill rows.
        /// </summary>
        public List<EmployeeSkillModel> EmployeeSkillList { get; set; }
        public string EmployeeName { get; set; }
        public string SkillTypeName { get; set; }
        public bool IsSelected { get; set; }
    }
}
