namespace Models.BasicData
{
    /// <summary>
    /// An employee of the basic data.
    /// </summary>
    public class EmployeeModel
    {
    }
}
