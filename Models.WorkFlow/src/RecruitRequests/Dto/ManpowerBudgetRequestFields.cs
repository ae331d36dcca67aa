/*
 * Extends the non-employee request fields with section, position, budget, year and period text,
 * each captioned through a Display attribute that looks its label up in a resource class.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.Resources;
using Models.WorkFlow.RecruitRequests.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.RecruitRequests.Dto
{
    public class ManpowerBudgetRequestFields : RequestNotEmployeeFields
    {
        /// <summary>
        /// Section captions come from VacationRequestRes, position captions from WFCommonRes and
        /// the last three from ManpowerBudgetRequestRes, so each Name must match a key in that
        /// class.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabel")]
        public string SectionName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabelAr")]
        public string SectionNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionNameLabel")]
        public string PositionName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionNameArLabel")]
        public string PositionNameAr { get; set; }

        /// <summary>
        /// Budget, PYear and Period are plain strings, so nothing here checks that they hold
        /// numbers.
        /// </summary>
        [Display(ResourceType = typeof(ManpowerBudgetRequestRes), Name = "BudgetLabel")]
        public string Budget { get; set; }

        [Display(ResourceType = typeof(ManpowerBudgetRequestRes), Name = "PYearLabel")]
        public string PYear { get; set; }

        [Display(ResourceType = typeof(ManpowerBudgetRequestRes), Name = "PeriodLabel")]
        public string Period { get; set; }
    }
}
