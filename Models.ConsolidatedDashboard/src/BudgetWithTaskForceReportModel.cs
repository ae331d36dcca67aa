/*
 * Widens ConsolidatedBranchesModel into a side-by-side report row with 20 numbered slots. Each
 * slot carries the seven counts found in BudgetWithTaskForceModel: EmpCount, TaskForceInCount,
 * TaskForceOutCount, EmpHiringCount, EmpResignationCount, BudgetCount and ActualCount, each
 * suffixed with the slot number. The inherited BranchName and RoomCount columns use the same 1 to
 * 20 numbering, and nothing in the class ties the two together, so whatever fills a row has to use
 * one slot number for the same branch across all these properties. All counts are int and default
 * to 0, so an unused slot looks the same as one whose counts really are zero.
 */
namespace Models.ConsolidatedDashboard
{
    public class BudgetWithTaskForceReportModel : ConsolidatedBranchesModel
    {
        /// <summary>
        /// Slot 1 keeps all seven counts together here; for slots 2 to 20 the same seven are split
        /// across the three groups below, so finding every count for one slot means looking in each
        /// group.
        /// </summary>
        public int EmpCount1 { get; set; }
        public int TaskForceInCount1 { get; set; }
        public int TaskForceOutCount1 { get; set; }
        public int EmpHiringCount1 { get; set; }
        public int EmpResignationCount1 { get; set; }
        public int BudgetCount1 { get; set; }
        public int ActualCount1 { get; set; }

        /// <summary>
        /// EmpCount for slots 2 to 20; together with EmpCount1 above, this gives twenty EmpCount
        /// columns.
        /// </summary>
        public int EmpCount2 { get; set; }
        public int EmpCount3 { get; set; }
        public int EmpCount4 { get; set; }
        public int EmpCount5 { get; set; }
        public int EmpCount6 { get; set; }
        public int EmpCount7 { get; set; }
        public int EmpCount8 { get; set; }
        public int EmpCount9 { get; set; }
        public int EmpCount10 { get; set; }
        public int EmpCount11 { get; set; }
        public int EmpCount12 { get; set; }
        public int EmpCount13 { get; set; }
        public int EmpCount14 { get; set; }
        public int EmpCount15 { get; set; }
        public int EmpCount16 { get; set; }
        public int EmpCount17 { get; set; }
        public int EmpCount18 { get; set; }
        public int EmpCount19 { get; set; }
        public int EmpCount20 { get; set; }

        /// <summary>
        /// Slots 2 to 20 each get ActualCount, BudgetCount, EmpHiringCount and EmpResignationCount
        /// in that order, four per slot, making 76 properties in this group.
        /// </summary>
        public int ActualCount2 { get; set; }
        public int BudgetCount2 { get; set; }
        public int EmpHiringCount2 { get; set; }
        public int EmpResignationCount2 { get; set; }
        public int ActualCount3 { get; set; }
        public int BudgetCount3 { get; set; }
        public int EmpHiringCount3 { get; set; }
        public int EmpResignationCount3 { get; set; }
        public int ActualCount4 { get; set; }
        public int BudgetCount4 { get; set; }
        public int EmpHiringCount4 { get; set; }
        public int EmpResignationCount4 { get; set; }
        public int ActualCount5 { get; set; }
        public int BudgetCount5 { get; set; }
        public int EmpHiringCount5 { get; set; }
        public int EmpResignationCount5 { get; set; }
        public int ActualCount6 { get; set; }
        public int BudgetCount6 { get; set; }
        public int EmpHiringCount6 { get; set; }
        public int EmpResignationCount6 { get; set; }
        public int ActualCount7 { get; set; }
        public int BudgetCount7 { get; set; }
        public int EmpHiringCount7 { get; set; }
        public int EmpResignationCount7 { get; set; }
        public int ActualCount8 { get; set; }
        public int BudgetCount8 { get; set; }
        public int EmpHiringCount8 { get; set; }
        public int EmpResignationCount8 { get; set; }
        public int ActualCount9 { get; set; }
        public int BudgetCount9 { get; set; }
        public int EmpHiringCount9 { get; set; }
        public int EmpResignationCount9 { get; set; }
        public int ActualCount10 { get; set; }
        public int BudgetCount10 { get; set; }
        public int EmpHiringCount10 { get; set; }
        public int EmpResignationCount10 { get; set; }
        public int ActualCount11 { get; set; }
        public int BudgetCount11 { get; set; }
        public int EmpHiringCount11 { get; set; }
        public int EmpResignationCount11 { get; set; }
        public int ActualCount12 { get; set; }
        public int BudgetCount12 { get; set; }
        public int EmpHiringCount12 { get; set; }
        public int EmpResignationCount12 { get; set; }
        public int ActualCount13 { get; set; }
        public int BudgetCount13 { get; set; }
        public int EmpHiringCount13 { get; set; }
        public int EmpResignationCount13 { get; set; }
        public int ActualCount14 { get; set; }
        public int BudgetCount14 { get; set; }
        public int EmpHiringCount14 { get; set; }
        public int EmpResignationCount14 { get; set; }
        public int ActualCount15 { get; set; }
        public int BudgetCount15 { get; set; }
        public int EmpHiringCount15 { get; set; }
        public int EmpResignationCount15 { get; set; }
        public int ActualCount16 { get; set; }
        public int BudgetCount16 { get; set; }
        public int EmpHiringCount16 { get; set; }
        public int EmpResignationCount16 { get; set; }
        public int ActualCount17 { get; set; }
        public int BudgetCount17 { get; set; }
        public int EmpHiringCount17 { get; set; }
        public int EmpResignationCount17 { get; set; }
        public int ActualCount18 { get; set; }
        public int BudgetCount18 { get; set; }
        public int EmpHiringCount18 { get; set; }
        public int EmpResignationCount18 { get; set; }
        public int ActualCount19 { get; set; }
        public int BudgetCount19 { get; set; }
        public int EmpHiringCount19 { get; set; }
        public int EmpResignationCount19 { get; set; }
        public int ActualCount20 { get; set; }
        public int BudgetCount20 { get; set; }
        public int EmpHiringCount20 { get; set; }
        public int EmpResignationCount20 { get; set; }





        /// <summary>
        /// Task force in and out counts for slots 2 to 20; with TaskForceInCount1 and
        /// TaskForceOutCount1 above, every slot has both directions. For example, a row holding 5
        /// in TaskForceInCount3 and 2 in TaskForceOutCount3 keeps both numbers for slot 3, and the
        /// class computes no net figure from them.
        /// </summary>
        public int TaskForceInCount2 { get; set; }
        public int TaskForceOutCount2 { get; set; }
        public int TaskForceInCount3 { get; set; }
        public int TaskForceOutCount3 { get; set; }
        public int TaskForceInCount4 { get; set; }
        public int TaskForceOutCount4 { get; set; }
        public int TaskForceInCount5 { get; set; }
        public int TaskForceOutCount5 { get; set; }
        public int TaskForceInCount6 { get; set; }
        public int TaskForceOutCount6 { get; set; }
        public int TaskForceInCount7 { get; set; }
        public int TaskForceOutCount7 { get; set; }
        public int TaskForceInCount8 { get; set; }
        public int TaskForceOutCount8 { get; set; }
        public int TaskForceInCount9 { get; set; }
        public int TaskForceOutCount9 { get; set; }
        public int TaskForceInCount10 { get; set; }
        public int TaskForceOutCount10 { get; set; }
        public int TaskForceInCount11 { get; set; }
        public int TaskForceOutCount11 { get; set; }
        public int TaskForceInCount12 { get; set; }
        public int TaskForceOutCount12 { get; set; }
        public int TaskForceInCount13 { get; set; }
        public int TaskForceOutCount13 { get; set; }
        public int TaskForceInCount14 { get; set; }
        public int TaskForceOutCount14 { get; set; }
        public int TaskForceInCount15 { get; set; }
        public int TaskForceOutCount15 { get; set; }
        public int TaskForceInCount16 { get; set; }
        public int TaskForceOutCount16 { get; set; }
        public int TaskForceInCount17 { get; set; }
        public int TaskForceOutCount17 { get; set; }
        public int TaskForceInCount18 { get; set; }
        public int TaskForceOutCount18 { get; set; }
        public int TaskForceInCount19 { get; set; }
        public int TaskForceOutCount19 { get; set; }
        public int TaskForceInCount20 { get; set; }
        public int TaskForceOutCount20 { get; set; }

        /// <summary>
        /// Only slot 1 has a branch code column; there is no BranchCode2 to BranchCode20, so the
        /// other slots can be identified only by the inherited BranchName columns.
        /// </summary>
        public int BranchCode1 { get; set; }
    }
}
