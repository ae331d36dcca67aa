/*
 * Input model for a mission request: employee, request type and place, an optional date range, and
 * two optional time slots. Each slot has a date, from and to times, a late-or-early code, a
 * next-day flag and a minute total. A comment and a direction code complete it.
 */
#region Using

using System;

#endregion

namespace Models.WorkFlow
{
    public class MissionRequestModel
    {
        #region Public Properties

        public long? MissionRequestId { get; set; }

        public int RequestTypeId { get; set; }

        public int EmployeeId { get; set; }

        public int MissionPlaceCode { get; set; }

        public DateTime? VacFromDate { get; set; }
        public DateTime? VacToDate { get; set; }

        public DateTime? PermissionsDate { get; set; }

        public TimeSpan? TimeFrom { get; set; }

        public TimeSpan? TimeTo { get; set; }

        public byte? ComeLateOrOutEarly { get; set; }

        /// <summary>
        /// A plain bool, so it reads false when nothing sets it.
        /// </summary>
        public bool IsNextDay { get; set; }

        /// <summary>
        /// A non-nullable int that is 0 when unset. Nothing in this class computes it from TimeFrom
        /// and TimeTo.
        /// </summary>
        public int TotalMinutes { get; set; }

        /// <summary>
        /// The second slot repeats the first slot's fields one for one.
        /// </summary>
        public DateTime? PermissionsDate2 { get; set; }
        public TimeSpan? TimeFrom2 { get; set; }
        public TimeSpan? TimeTo2 { get; set; }
        public byte? ComeLateOrOutEarly2 { get; set; }
        public bool IsNextDay2 { get; set; }
        public int TotalMinutes2 { get; set; }

        public string Comment { get; set; }
        public int? DirectionCode { get; set; }

        #endregion
    }
}
