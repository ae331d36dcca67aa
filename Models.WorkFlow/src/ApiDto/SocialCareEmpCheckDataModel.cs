/*
 * Holds an employee's social care check figures: level due value, maximum installment count, total
 * cost and remaining balance, the last two nullable.
 */
namespace Models.WorkFlow.ApiDto
{
    public class SocialCareEmpCheckDataModel
    {
        public double LevelDueValue { get; set; }
        public int MaxInstallmentsCount { get; set; }
        public double? TotalCost { get; set; }
        public double? RemainingBalance { get; set; }

    }


}
