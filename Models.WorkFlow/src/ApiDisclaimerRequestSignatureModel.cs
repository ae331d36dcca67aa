/*
 * Holds one disclaimer-request signature step as exchanged through the API, together with data
 * from related records. Alongside the step's own columns, it carries ready-made display names for
 * the employee, request type and approvals, plus nested objects for the vacation, resignation,
 * user, status, employee and request type. It implements IAuditModel but, unlike
 * DisclaimerRequestSignatureModel, has no table or key attributes. Its only logic is IsInverse,
 * which is computed from SignatureCommentInverse on every read.
 */
using Models.Base;
using Models.Common;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    /// <summary>
    /// Represents the signature(s) record of request.
    /// </summary>
    public class ApiDisclaimerRequestSignatureModel : IAuditModel
    {
        public int DisclaimerRequestSignatureCode { get; set; }
        /// <summary>
        /// Nullable here, while the table-mapped DisclaimerRequestSignatureModel declares
        /// RequestCode as a plain int.
        /// </summary>
        public int? RequestCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public int RequestTypeId { get; set; }
        public string RequestTypeName { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public byte MainType { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public byte SignatureApprove { get; set; }
        public string SignatureComment { get; set; }

        /// <summary>
        /// The setter is internal, so code outside this assembly can read Comment but cannot assign
        /// it.
        /// </summary>
        public string Comment { get; internal set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        public byte Approved { get; set; }

        /// <summary>
        /// Renders as four-digit year, month and day separated by hyphens, and the same format is
        /// used in edit fields.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public decimal? AmountRemaining { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }

        public string SignatureCommentInverse { get; set; }
        public int? UserTypeCode { get; set; }
        public bool IsUserTypeHasDisclaimerConditions { get; set; }
        public bool IsVaildDisclaimerDate { get; set; }

        public DateTime? DisclaimerDate { get; set; }
        public bool TrackIsOrdered { get; set; }
        /// <summary>
        /// Neither list is initialized, so both stay null until a caller assigns them.
        /// </summary>
        public List<ApiRequestSignaturesFileModel> RequestSignaturesFiles { get; set; }        
        public List<UserTypeDisclaimerConditionModel> UserTypeDisclaimerCondition { get; set; }

        public CombinedVacationsRequestModel VacationRequestNavigation { get; set; }
        public ApiResignationRequestModel ResignationRequestNavigation { get; set; }
        public ApiSecurityUserModel SecurityUserNavigation { get; set; }
        public ApiRequestStatusModel WFRequestStatusNavigation { get; set; }
        public EmployeeModel EmployeeInfo { get; set; }
        public RequestTypeModel RequestType { get; set; }
        /// <summary>
        /// Not initialized, so this list is null until a caller assigns it.
        /// </summary>
        public List<int> SelectedDisclaimerConditionIds { get; set; }

        /// <summary>
        /// True whenever SignatureCommentInverse holds at least one character. Null or an empty
        /// string gives false, while a whitespace-only value such as " " gives true because
        /// IsNullOrEmpty does not trim.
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
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }

    }
}
