namespace Models.Common
{
    /// <summary>
    /// A menu a security user has marked as favourite.
    /// </summary>
    public class SecurityUserFavoriteMenuModel
    {
    }
}
