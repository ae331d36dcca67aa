/*
 * Bundles section, position and budget lists into one object to pass or return together; nothing
 * sets them, so each starts null.
 */
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class SectionPositionAndBudgetCustom
    {
        public virtual List<ApiSectionModel> SectionNavigation { get; set; }
        public virtual List<PositionModel> PositionNavigation { get; set; }
        public virtual List<BudgetModel> BudgetNavigation { get; set; }

    }
}
