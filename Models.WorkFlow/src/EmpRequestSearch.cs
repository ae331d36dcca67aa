/*
 * Groups the filters for searching employee requests: user, employee, request type, an active flag
 * held as a byte, a date range and paging settings. Every filter except paging is nullable, so an
 * unset value stays distinct from zero.
 */
#region using

using System;
using DALTATOArchitectureBase.Paging;

#endregion

namespace Models.WorkFlow
{
    public sealed class EmpRequestSearch
    {
        #region Public Properties

        public int? UserId { get; set; }
        public int? EmployeeCode { get; set; }

        public int? RequestTypeCode { get; set; }
        public byte? IsActive { get; set; }

        public PagingRequest PagingRequest { get; set; }
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        #endregion
    }
}
