namespace DAL.Common
{
    using System;

    public partial class SecurityUserFavoriteMenu
    {
        public int SystemMenuCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int OrderNo { get; set; }
        public int SecurityUserFavoriteMenuCode { get; set; }
        public bool IsMobile { get; set; }
        public virtual SystemMenu SystemMenu { get; set; }
    }
}
