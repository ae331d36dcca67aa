namespace Models.Common
{
    /// <summary>
    /// The page a security user opens first under a parent menu.
    /// </summary>
    public class DefaultPagesForParentMenuModel
    {
        public int? DefaultPageCode { get; set; }
    }
}
