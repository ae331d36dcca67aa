/*
 * Flat row for a grid of change-day-off requests, holding the request, its employee, department
 * approval, notes and record-add details. It has no logic, so every value comes from whoever fills
 * it.
 */
using System;
using Models.Common;

namespace Models.WorkFlow
{
    public class ChangeDayOffRequestGridModel
    {
        /// <summary>
        /// Nullable, unlike the signature entity's key, so readers must check HasValue before using
        /// it.
        /// </summary>
        public long? ChangeDayoffRequestId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public DateTime RequestDate { get; set; }
        public byte DepartmentApproval { get; set; }
        public string DepartmentApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public DateTime RecordAddDate { get; set; }
        public int RecordAddBy { get; set; }
        public string Notes { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public string UserPendingName { get; set; }
        public bool IsEdit { get; set; }
        public bool TrackCanceledExist { get; set; }
    }
}
