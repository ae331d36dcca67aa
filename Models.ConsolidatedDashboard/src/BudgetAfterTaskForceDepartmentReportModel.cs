/*
 * Extends the department, position, section and 20-branch layout of ConsolidatedBranchesModel with
 * two group columns and twenty department columns. Each group slot pairs English and Arabic names
 * with actual, budget and rooms counts. Each department slot pairs an actual count with a budget
 * count. The slots are fixed numbered properties, so a row of this class shows at most two groups
 * and twenty department pairs, and widening it means adding properties.
 */
namespace Models.ConsolidatedDashboard
{
    public class BudgetAfterTaskForceDepartmentReportModel : ConsolidatedBranchesModel
    {
        /// <summary>
        /// Group slots 1 and 2 have the same five fields; unset counts stay 0 and unset names stay
        /// null.
        /// </summary>
        public string GroupNameAr1 { get; set; }
        public string GroupName1 { get; set; }
        public string GroupNameAr2 { get; set; }
        public string GroupName2 { get; set; }
        public int GroupAct1 { get; set; }
        public int GroupBud1 { get; set; }
        public int GroupRoomsCount1 { get; set; }
        public int GroupAct2 { get; set; }
        public int GroupBud2 { get; set; }
        public int GroupRoomsCount2 { get; set; }


        /// <summary>
        /// DepartActN and DepartBudN are matched only by their shared suffix N, which runs from 1
        /// to 20; for example, DepartAct7 and DepartBud7 form one pair.
        /// </summary>
        public int DepartAct1 { get; set; }
        public int DepartBud1 { get; set; }
        public int DepartAct2 { get; set; }
        public int DepartBud2 { get; set; }
        public int DepartAct3 { get; set; }
        public int DepartBud3 { get; set; }
        public int DepartAct4 { get; set; }
        public int DepartBud4 { get; set; }
        public int DepartAct5 { get; set; }
        public int DepartBud5 { get; set; }
        public int DepartAct6 { get; set; }
        public int DepartBud6 { get; set; }
        public int DepartAct7 { get; set; }
        public int DepartBud7 { get; set; }
        public int DepartAct8 { get; set; }
        public int DepartBud8 { get; set; }
        public int DepartAct9 { get; set; }
        public int DepartBud9 { get; set; }
        public int DepartAct10 { get; set; }
        public int DepartBud10 { get; set; }
        public int DepartAct11 { get; set; }
        public int DepartBud11 { get; set; }
        public int DepartAct12 { get; set; }
        public int DepartBud12 { get; set; }
        public int DepartAct13 { get; set; }
        public int DepartBud13 { get; set; }
        public int DepartAct14 { get; set; }
        public int DepartBud14 { get; set; }
        public int DepartAct15 { get; set; }
        public int DepartBud15 { get; set; }
        public int DepartAct16 { get; set; }
        public int DepartBud16 { get; set; }
        public int DepartAct17 { get; set; }
        public int DepartBud17 { get; set; }
        public int DepartAct18 { get; set; }
        public int DepartBud18 { get; set; }
        public int DepartAct19 { get; set; }
        public int DepartBud19 { get; set; }
        public int DepartAct20 { get; set; }
        public int DepartBud20 { get; set; }
    }
}
