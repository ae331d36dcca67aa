/*
 * Holds one approval signature on a vacation request: the step, user and turn it belongs to, the
 * approval code, and when and with what comment it was signed. It also carries display details
 * such as names, email, file name and the employee's balance.
 */
using Models.Base;
using Models.Common;
using Models.Personal;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class VacationRequestSignatureModel
    {
        public long VacationRequestSignatureId { get; set; }

        public long VacationRequestId { get; set; }

        public int StepNumber { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Approved is a byte rather than a bool, so it can hold more than two states.
        /// </summary>
        public byte Approved { get; set; }

        /// <summary>
        /// The date renders as year-month-day in both display and edit mode, while the time of day
        /// is kept separately as text.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        public int? Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }

        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public string Email { get; set; }
        public string RequestFileName { get; set; }
        public int EmployeeCode { get; set; }
        public double VacationBalance { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
    }
}
