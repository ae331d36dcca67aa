namespace Models.WorkFlow
{
    /// <summary>
    /// A request to rehire a former employee.
    /// </summary>
    public class RehireEmployeeRequestModel
    {
    }
}
