namespace DAL.Common
{
    using System;

    public partial class SystemMenuModule
    {
        public int SystemMenuModuleCode { get; set; }
        public int SystemMenuCode { get; set; }
        public int AppModuleCode { get; set; }
        public virtual AppModule AppModule { get; set; }
    }
}
