/*
 * Flattens one mission request into a grid row. It carries ids, employee and request type names,
 * the mission date range and time window, approval codes with ready display names, audit fields,
 * and flags for editing, closure, cancellation tracking and existing approvals. Fields for a
 * linked vacation request ride along with it.
 */
#region Using

using System;
using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.Resources;

#endregion

namespace Models.WorkFlow
{
    public class MissionRequestGridDto 
    {
        #region Public Properties

        /// <summary>
        /// Only the request ids are nullable; EmployeeId and RequestTypeId are not.
        /// </summary>
        public long? MissionRequestId { get; set; }

        public string RequestTypeName { get; set; }

        public int RequestTypeId { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public string PermissionStatus { get; set; }

        public string MissionType { get; set; }

        /// <summary>
        /// The days and the times are held apart: MissionDate and MissionToDate are DateTime
        /// values, while TimeFrom and TimeTo are TimeSpan values.
        /// </summary>
        public DateTime MissionDate { get; set; }
        public DateTime MissionToDate { get; set; }
        public TimeSpan TimeFrom { get; set; }

        public TimeSpan TimeTo { get; set; }

        public byte TimePermissionCode { get; set; }

        /// <summary>
        /// Each approval comes as a byte code plus a separate name, so the grid can show text
        /// without looking the codes up.
        /// </summary>
        public byte DepartmentApproval { get; set; }
        public string DepartmentApprovalName { get; set; }
        public byte HRApproval { get; set; }
        public string HRApprovalName { get; set; }

        public DateTime AddDate { get; set; }

        public int AddBy { get; set; }

        public string Reason { get; set; }

        public bool HaveAnyApproval { get; set; }

        /// <summary>
        /// Closed is nullable, so it can be true, false or unset.
        /// </summary>
        public bool? Closed { get; set; }

        public byte MainType { get; set; }

        public string UserPendingName { get; set; }

        public bool TrackCanceledExist { get; set; }

        public bool IsEdit { get; set; }
        public int VacationTypeCount { get; set; } 
        public byte VacationTypeId { get; set; }
        public long? VacationRequestId { get; set; }
        public string MissionPlaceName { get; set; }
        #endregion

    }
}
