/*
 * Holds a from/to time pair and exposes each as an hh:mm string that drops any day component of
 * the TimeSpan, so 1 day 3 h shows as 03:00.
 */
using Models.Base;
using System;


namespace Models.WorkFlow
{
    public class PermissionFromToTimeAttendanceModel
    {
        
        public TimeSpan TimeTo { get; set; }

        public TimeSpan TimeFrom { get; set; }

        public string TimeFromFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}",TimeFrom);
            }

        }

        public string TimeToFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}",TimeTo);
            }

        }

    }
}
