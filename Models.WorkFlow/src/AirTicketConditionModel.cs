namespace Models.WorkFlow
{
    /// <summary>
    /// The condition under which an air ticket is granted.
    /// </summary>
    public class AirTicketConditionModel
    {
    }
}
