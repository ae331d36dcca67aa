namespace Models.WorkFlow
{
    /// <summary>
    /// A manpower-budget request.
    /// </summary>
    public class ManpowerBudgetRequestModel
    {
    }
}
