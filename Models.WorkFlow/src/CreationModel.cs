namespace Models.WorkFlow
{
    /// <summary>
    /// Who created a record and when.
    /// </summary>
    public class CreationModel
    {
    }
}
