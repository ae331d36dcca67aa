/*
 * Maps one stored approval step of a vacation request to the dbo.WF_VacationRequestSignature
 * table. The class attributes name VacationRequestSignatureId as the key and WF_VacationRequest as
 * the master table, joined through VacationRequestId, so each signature row belongs to one
 * request. The properties are plain get/set columns with no logic.
 */
using Models.Base;

namespace Models.WorkFlow
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("WF_VacationRequestSignature", Schema = "dbo")]
    [PrimaryKey("VacationRequestSignatureId")]
    [MasterTable("WF_VacationRequest", "dbo")]
    [MasterTableForeignKey("VacationRequestId")]
    public class CombinedVacationsRequestSignatureModel : IAuditModel
    {
        public int VacationRequestSignatureId { get; set; }
        public long VacationRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        /// <summary>
        /// Shown as year-month-day, while SignatureTime and SignatureDateHijri hold the time and
        /// the Hijri date as separate strings.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<System.DateTime> SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public Nullable<int> Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public Nullable<int> OldUserCode { get; set; }
        public Nullable<int> ChangedBy { get; set; }
        public Nullable<System.DateTime> ChangeDate { get; set; }
        /// <summary>
        /// UserName, ApprovalName, RepacementName and EmployeeName sit on the same row class as the
        /// stored columns; the API signature model repeats them.
        /// </summary>
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public double UnitNumber { get; set; }
        public Nullable<int> UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string RepacementName { get; set; }
        public string EmployeeName { get; set; }
        public bool AddTrackDisclaimer { get; set; }
       
    }
}
