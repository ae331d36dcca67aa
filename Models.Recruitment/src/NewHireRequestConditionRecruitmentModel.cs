/*
 * One position condition on a new hire request, with selection and mandatory flags plus the
 * condition's name and category. The nullable code allows an instance to exist before a code is
 * assigned.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class NewHireRequestConditionRecruitmentModel : Models.Base.IAuditModel
    {
        public int? NewHireRequestConditionCode { get; set; }
        public int PositionConditionCode { get; set; }
        public int NewHireRequestCode { get; set; }
        public bool IsSelected { get; set; }
        public bool IsMandatory { get; set; }
        public String ConditionName { get; set; }
        public int ConditionCategoryCode { get; set; }
    }
}
