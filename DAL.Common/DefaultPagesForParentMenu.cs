namespace DAL.Common
{
    using System;

    public partial class DefaultPagesForParentMenu
    {
        public int SecurityUserCode { get; set; }
        public int ParentMenuCode { get; set; }
        public int? DefaultPageCode { get; set; }
    }
}
