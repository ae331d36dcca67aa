namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Orientation
    {
        public Orientation()
        {
            this.OrientationFiles = new HashSet<OrientationFile>();
        }

        public int OrientationCode { get; set; }
        public bool SendNotifications { get; set; }
        public virtual ICollection<OrientationFile> OrientationFiles { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? SendNotificationsAfterHour { get; set; }
    }
}
