namespace Models.WorkFlow
{
    /// <summary>
    /// An employment status type of a new employee.
    /// </summary>
    public class EmploymentStatusTypesModel
    {
    }
}
