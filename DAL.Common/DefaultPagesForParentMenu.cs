namespace DAL.Common
{
    using System;

    public partial class DefaultPagesForParentMenu
    {
        public int SecurityUserCode { get; set; }
    }
}
