/*
 * Flat grid row for listing signature steps. It pairs a signature's id and Approved code with
 * values shown from its parent request, such as request date, employee, factor and compensation
 * type. IsInverse is derived from whether an inverse comment is present.
 */
using System;
namespace Models.WorkFlow
{
    public class CompensationRequestForADayOfRestSignatureGridModel
    {
        public long CompensationRequestForADayOfRestSignatureId { get; set; }
        public long CompensationRequestForADayOfRestId { get; set; }
        public byte MainType { get; set; }
        public string RequestStatusName { get; set; }
        public string FactorTypeName { get; set; }
        public double Factor { get; set; }
        public int AllowanceType { get; set; }
        public string CompensationType { get; set; }
        public DateTime RequestDate { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public byte DepartmentApproval { get; set; }
        public string RequestReason { get; set; }
        public byte Approved { get; set; }
        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// A null or "" comment gives false, and any other string, even a single space, gives true.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                return true;
            }
        }
    }
}
