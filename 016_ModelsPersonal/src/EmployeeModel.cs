namespace Models.Personal
{
    /// <summary>
    /// An employee's personal details.
    /// </summary>
    public class EmployeeModel
    {
    }
}
