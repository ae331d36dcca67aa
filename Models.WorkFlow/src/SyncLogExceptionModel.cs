/*
 * One row of a paged list of sync exceptions: the request and its type, the employee, dates, type
 * names in two languages and the exception text.
 */
using System;

namespace Models.WorkFlow
{
    public class SyncLogExceptionModel
    {
        public int SyncLogExceptionCode { get; set; }
        public int RequestId { get; set; }
        public DateTime CreationDate { get; set; }
        public bool DepartmentApproval { get;set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public int RequestTypeCode { get; set; }
        public string RequestTypeName { get; set; }
        public DateTime RequestDate { get; set; }
        public string TypeName { get; set; }
        public string TypeNameAr { get; set; }
        public string Exception { get; set; }
        /// <summary>
        /// RowNum, TotalRecords and TotalPages repeat the paging totals on every row, not in a
        /// wrapper.
        /// </summary>
        public int RowNum { get; set; }
        public int TotalRecords { get; set; }
        public int TotalPages { get; set; }
    }
}
