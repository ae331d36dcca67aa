namespace DAL.Common
{
    using System;

    public partial class Orientation
    {
        public int OrientationCode { get; set; }
        public bool SendNotifications { get; set; }
        public string OrientationFiles { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool SendNotificationsAfterHour { get; set; }
    }
}
