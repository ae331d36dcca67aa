/*
 * Describes one approval step on a combined vacation request as exchanged through the API. It
 * records who signed, at which StepNumber, the Approved byte, when, and with what comment.
 * VacationRequestId links the step to its request, and the virtual navigations reach the full
 * request model, the signing user and the request status. Unlike
 * CombinedVacationsRequestSignatureModel, it carries no table mapping and adds request flags and a
 * BranchId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Common;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class ApiCombinedVacationsRequestSignatureModel
    {
        public int VacationRequestSignatureId { get; set; }

        public long VacationRequestId { get; set; }

        public int StepNumber { get; set; }

        public int UserId { get; set; }

        public byte Approved { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<System.DateTime> SignatureDate { get; set; }

        /// <summary>
        /// Date and time are split: SignatureDate is a nullable DateTime, while SignatureTime and
        /// SignatureDateHijri are plain strings.
        /// </summary>
        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        public Nullable<int> Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public Nullable<int> OldUserCode { get; set; }

        public Nullable<int> ChangedBy { get; set; }

        public Nullable<System.DateTime> ChangeDate { get; set; }

        public string UserName { get; set; }
        public string PositionName { get; set; }
        public string ApprovalName { get; set; }
        public double UnitNumber { get; set; }

        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string RepacementName { get; set; }
        public string EmployeeName { get; set; }
        public bool AddTrackDisclaimer { get; set; }

        public bool SalaryAdvanceRequired { get; set; }

        public bool AirTicketRequired { get; set; }

        public bool VisaRequired { get; set; }
        public bool FromSaveIndex { get; set; }

        public bool IsFromBridge { get; set; }
        public int BranchId { get; set; }

        /// <summary>
        /// Navigations are virtual and not initialized here, so each stays null until loaded or
        /// assigned.
        /// </summary>
        public virtual CombinedVacationsRequestModel VacationRequestCodeNavigation { get; set; }
        public virtual SecurityUserModel UserCodeNavigation { get; set; }

        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
    }
}
