namespace Models.Personal
{
    /// <summary>
    /// A budget of positions.
    /// </summary>
    public class BudgetModel
    {
    }
}
