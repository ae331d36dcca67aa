namespace Models.Common
{
    /// <summary>
    /// A menu a security user has marked as favourite.
    /// </summary>
    public class SecurityUserFavoriteMenuModel
    {
        public int? SecurityUserFavoriteMenuCode { get; set; }

        public int SecurityUserCode { get; set; }

        public int SystemMenuCode { get; set; }

        public int OrderNo { get; set; }
    }
}
