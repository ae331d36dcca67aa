namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class SystemMenu
    {
        public SystemMenu()
        {
            this.SubSystemMenus = new HashSet<SystemMenu>();
            this.SystemMenuModules = new HashSet<SystemMenuModule>();
        }

        public int SystemMenuCode { get; set; }
        public string ControllerName { get; set; }
        public string ActionName { get; set; }
        public bool ShowInPrivilegePage { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public bool IsVisible { get; set; }
        public virtual ICollection<SystemMenuModule> SystemMenuModules { get; set; }
        public int ParentID { get; set; }
        public virtual SystemMenu ParentSystemMenu { get; set; }
        public int? Sequence { get; set; }
        public virtual ICollection<SystemMenu> SubSystemMenus { get; set; }
        public string ImageURL { get; set; }
    }
}
