namespace Models.Common
{
    /// <summary>
    /// One option of a user's full view over employees (a "full option" privilege).
    /// </summary>
    public class UserFullOptionModel
    {
    }
}
