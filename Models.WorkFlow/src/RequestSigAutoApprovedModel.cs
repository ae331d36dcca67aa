/*
 * Represents one row of a paged list of requests signed through auto approval. It carries request,
 * employee, signing user and user group details, with English and Arabic names, plus the signature
 * date and the paging figures.
 */
#region Using

using System;
using Models.Personal;
using Models.Personal.Resources;
using DALTATOArchitectureBase;

#endregion Using

namespace Models.WorkFlow
{
    public sealed class RequestSigAutoApprovedModel
    {
        #region Public Properties

        /// <summary>
        /// RequestId is a double, not an integer, so whole numbers stay exact only up to 2^53.
        /// </summary>
        public double RequestId { get; set; }

        public DateTime CreationDate { get; set; }

        public int DepartmentApproval { get; set; }

        public int EmployeeCode { get; set; }

        public int RequestTypeCode { get; set; }

        public DateTime RequestDate { get; set; }

        public string TypeName { get; set; }

        public string TypeNameAr { get; set; }

        public int UserId { get; set; }
        public DateTime SignatureDate { get; set; }

        public string EmployeeNameEn { get; set; }

        public string EmployeeNameAR { get; set; }

        public string RequestTypeNameEn { get; set; }

        public string RequestTypeNameAR { get; set; }

        public string SecurityUserNameEn { get; set; }

        public string SecurityUserNameAR { get; set; }

        public string UserGroupEn { get; set; }
        public string UserGroupAr { get; set; }

        /// <summary>
        /// RowNum is this row's position. TotalRecords and TotalPages describe the whole result, so
        /// every row of a page carries the same totals.
        /// </summary>
        public int RowNum { get; set; }

        public int TotalRecords { get; set; }

        public int TotalPages { get; set; }

        #endregion
    }
}
