namespace DAL.Common
{
    using System;

    public partial class SecurityPrivilegeAction
    {
        public int ID { get; set; }
        public string AreaName { get; set; }
        public string ControllerName { get; set; }
        public string ActionName { get; set; }
        public string HTTPMethod { get; set; }
    }
}
