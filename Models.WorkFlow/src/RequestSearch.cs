/*
 * Collects the filter criteria for a request search on top of QuickSearchModel, whose
 * PagingRequest carries the paging and sort settings. Most criteria are nullable or false by
 * default, so a fresh instance sets nothing beyond those defaults.
 * CreateSerchToGetApprovedRequestForEmp builds a preset for department-accepted requests of one
 * employee. SetSortByCustomColumn then appends an extra sort column to that same PagingRequest,
 * which must be assigned before the call.
 */
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Models.WorkFlow
{
    public class RequestSearch : QuickSearchModel
    {
        #region Srch Props

        /// <summary>
        /// Unlike the other id filters this one is a plain int, so leaving it unset gives 0 rather
        /// than null.
        /// </summary>
        public int SrchMasterRequestCode { get; set; }
        public string EmployeeName { get; set; }
        public int? SrchBranchId { get; set; }
        public int? SrchEmployeeId { get; set; }

        public int? SrchMasterRequestNo { get; set; }
        public DateTime? SrchFromDate { get; set; }
        public DateTime? SrchToDate { get; set; }
        public DateTime? SrchRequestFromDate { get; set; }
        public DateTime? SrchRequestToDate { get; set; }

        public DateTime? SrchSignatureFromDate { get; set; }
        public DateTime? SrchSignatureToDate { get; set; }
        public int? SrchUserId { get; set; }

        public bool RequestNotForEmployee { get; set; }

        /// <summary>
        /// The status flags for the department, HR, signature and final department stages are
        /// independent booleans, so any mix of them can be true at once.
        /// </summary>
        public bool DeptPending { get; set; }
        public bool DeptAccepted { get; set; }

        public bool DeptRefused { get; set; }

        public bool HRPending { get; set; }

        public bool HRAccepted { get; set; }

        public bool HRRefused { get; set; }
        public string SrchDepartment { get; set; }
        public string SrchPsition { get; set; }
        public string SrchSection { get; set; }
        public string srchEventName { get; set; }

        public byte? SrchMainType { get; set; }
        public int? SrchRequestType { get; set; }
        public int? SrchEventType { get; set; }
        public byte? SrchSalaryAdvanceRequired { get; set; }
        public byte? SrchAirTicketRequired { get; set; }

        public bool SignaturePending { get; set; }

        public bool SignatureAccepted { get; set; }

        public bool SignatureRefused { get; set; }

        public bool FinalDeptPending { get; set; }

        public bool FinalDeptAccepted { get; set; }

        public bool FinalDeptRefused { get; set; }

        public byte? SrchRequestStatus { get; set; }

        /// <summary>
        /// List filters start as null rather than empty when not assigned.
        /// </summary>
        public List<string> SrchUserSections { get; set; }
        public DateTime? FromCreationDate { get; set; }
        public DateTime? ToCreationDate { get; set; }

        public DateTime? FromRequestDate { get; set; }
        public DateTime? SrchContractExpireDate { get; set; }

        public DateTime? SrchNewContractFromEndDate { get; set; }
        public DateTime? SrchNewContractToEndDate { get; set; }

        public DateTime? SrchOldContractFromEndDate { get; set; }
        public DateTime? SrchOldContractToEndDate { get; set; }

        public DateTime? ToRequestDate { get; set; }

        public int? SrchStoreCode { get; set; }

        public List<int> SrchStoreIdz { get; set; }

        public int? srchCostCenterCode { get; set; }

        public int? SrchResidenceType { get; set; }
        public string SrchDivision { get; set; }
        public byte? SrcVacationCode { get; set; }
        public List<byte?> SrcVacationCodeList { get; set; }

        public List<string> SrchDivisionList{ get; set; }


        public int? SrcGeneralTypeCode { get; set; }
        public int? SrcOvertimeEffectCode { get; set; }
        public byte? LocationCode { get; set; }


        public bool SignaturePendingHaveOldSignature { get; set; }
        public bool IsFromAppraisal { get; set; }
        public bool SchIsUsed { get; set; }
        public string IsFinal { get; set; }

        public byte? IsDocumented { get; set; }
        public string SrchOrg6 { get; set; } 
        public string SrchOrg5 { get; set; }

        public int? CurrentUserEmployeeCode { get; set; } 

        public int? SrchEmploymentStatus { get; set; }
        public bool EmploymentStatusNotClosed { get; set; }
        public int? SrchCreatedByUserCode { get; set; }
        #endregion


        /// <summary>
        /// Sets only the user, employee, request type and paging, turns on DeptAccepted and fixes
        /// SrchMainType at 0. A null employee code becomes 0, so (5, null, 3, p) yields SrchUserId
        /// 5, SrchEmployeeId 0 and SrchRequestType 3.
        /// </summary>
        public static RequestSearch CreateSerchToGetApprovedRequestForEmp(int? SrchUserId, int? SrchEmployeeCode, int? SrchRequestType
           , PagingRequest pagingRequest)
        {
            return new RequestSearch()
            {
                DeptAccepted = true,
                SrchUserId = SrchUserId,
                SrchEmployeeId = SrchEmployeeCode ?? 0,
                SrchMainType = 0,
                SrchRequestType = SrchRequestType,
                PagingRequest = pagingRequest
            };
        }


        /// <summary>
        /// Appends one column after any existing sort columns, so earlier entries keep priority and
        /// the new one only breaks ties. For Sort [Name ascending], the defaults give [Name
        /// ascending, CreationDate descending]. Each call adds another entry, and a null
        /// PagingRequest throws NullReferenceException.
        /// </summary>
        public void SetSortByCustomColumn(string columnName = "CreationDate", SortDirection sortDirection = SortDirection.Descending)
        {
            // ToList copies the array into a growable list, and the null-conditional yields null
            // when no sort array exists yet.
            var sort = this.PagingRequest.Sort?.ToList();
            if (sort == null) // so the user did not clcik on any sort-column
                sort = new List<SortObject>();

            sort.Add(new SortObject()
            {
                ColumnName = columnName,
                SortDirection = sortDirection
            });

            // The old array is replaced rather than modified, so anything holding the previous
            // Sort reference keeps the old columns.
            this.PagingRequest.Sort = sort.ToArray();
        }

    }
}
