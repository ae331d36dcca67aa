namespace Models.Common
{
    /// <summary>
    /// A division of the organisation.
    /// </summary>
    public class DivisionModel
    {
    }
}
