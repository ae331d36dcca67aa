/*
 * Defines the shapes used for signatures on overtime requests. The first class is mapped to the
 * WF_OverTimeSymphonyRequestSignature table. Through its attributes it names
 * WF_OverTimeSymphonyRequest as the master table, with OverTimeRequestId as the link column and
 * OverTimeRequestSignatureId as the key. The detail class repeats the signature columns with a
 * nullable key and no mapping. The grid and save classes flatten a signature together with
 * request, employee and approval fields, and the custom class wraps an OverTimeRequestAddModel
 * with position, budget and actual values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.WorkFlow
{

    [Table("WF_OverTimeSymphonyRequestSignature", Schema = "dbo")]
    [MasterTable("WF_OverTimeSymphonyRequest", "dbo"),
     MasterTableForeignKey("OverTimeRequestId"), PrimaryKey("OverTimeRequestSignatureId")]
    public class OverTimeSymphonyRequestSignatureModel : IAuditModel
    {
   
        /// <summary>
        /// This is the key column named by PrimaryKey above; OverTimeRequestId below is the column
        /// named by MasterTableForeignKey, which ties each signature row to one master request row.
        /// </summary>
        public Int64 OverTimeRequestSignatureId { get; set; }
      
        public Int64 OverTimeRequestId { get; set; }

        public int StepNumber { get; set; }//الخطوات

        public int UserId { get; set; }

        public byte Approved { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields use the same yyyy-MM-dd pattern as display
        /// fields, leaving out the time part.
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
        public int? UserTypeCode { get; set; }
        public string EmployeeName { get; set; }


    }

    /// <summary>
    /// Holds the same signature columns as the mapped model, but OverTimeRequestSignatureId is
    /// nullable, so an instance can exist with no key value. It has no table attributes and lacks
    /// the RequestFileName and EmployeeCode fields.
    /// </summary>
    public class OverTimeSymphonyRequestSignatureDetailModel
    {
        public Int64? OverTimeRequestSignatureId { get; set; }

        public Int64 OverTimeRequestId { get; set; }

        public int StepNumber { get; set; }

        public int UserId { get; set; }

        public byte Approved { get; set; }

        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        public int? Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }
        public int? UserTypeCode { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public string Email { get; set; }
        public string EmployeeName { get; set; }

    }

    /// <summary>
    /// Flattens one request row together with one signature: request id, employee, approval bytes
    /// paired with their display names, times and cost figures, and the signature id and step.
    /// </summary>
    public class OverTimeSymphonyRequestSignatureGridModel
    {

        public Int64? OverTimeRequestId { get; set; }

        public int? EmployeeId { get; set; }

        public int RequestTypeCode { get; set; }
        public string EmployeeName { get; set; }

        public byte DepartmentApproval { get; set; }
        public string DepartmentApprovalName { get; set; }

        public byte HRApproval { get; set; }
        public string HRApprovalName { get; set; }

        public DateTime RecordAddDate { get; set; }

        public DateTime RequestDate { get; set; }
        
        public string RequestReason { get; set; }

        public bool? HaveAnyApproval { get; set; }

        public int? SignatureApprove { get; set; }

        public Int64 OverTimeRequestSignatureId { get; set; }


        public string Comment { get; set; }

        /// <summary>
        /// MinutesCount is non-nullable while the after-factor minutes, cost and hours are
        /// nullable, so only those values may be absent in a row.
        /// </summary>
        public double MinutesCount { get; set; }

        public string SectionCode { get; set; }

        public TimeSpan? TimeFrom { get; set; }

        public TimeSpan? TimeTo { get; set; }

        public double? MinutesCountAfterFactor { get; set; }

        public double? Cost { get; set; }

        public double? HoursCount { get; set; }

        public string OverTimeTypeName { get; set; }
        public string EventName { get; set; }
        public string EventTypeName { get; set; }
        public byte MainType { get; set; }

        public int StepNumber { get; set; }
    }

    /// <summary>
    /// Bundles an add model with a list of positions and nullable budget and actual counts;
    /// PositionList is virtual, so a subclass or proxy may override it.
    /// </summary>
    public class OverTimeSymphonyRequestSigDetailsCustomModel
    {
        public Models.WorkFlow.OverTimeRequestAddModel OverTimeEmpRequests { get; set; }
        public virtual System.Collections.Generic.List<Models.Personal.PositionModel> PositionList { get; set; }
        public string SectionNameRequest { get; set; }
        public int? Budget { get; set; }
        public int? Actual { get; set; }
    }

    /// <summary>
    /// Carries the same columns as the grid model, plus RequestFileName, the two comment-mandatory
    /// flags and the nested request and employee objects.
    /// </summary>
    public class OverTimeSymphonySigGetForSaveModel
    {
        public Int64? OverTimeRequestId { get; set; }

        public int? EmployeeId { get; set; }

        public int RequestTypeCode { get; set; }
        public string EmployeeName { get; set; }

        public byte DepartmentApproval { get; set; }
        public string DepartmentApprovalName { get; set; }

        public byte HRApproval { get; set; }
        public string HRApprovalName { get; set; }

        public DateTime RecordAddDate { get; set; }

        public DateTime RequestDate { get; set; }

        public string RequestReason { get; set; }

        public bool? HaveAnyApproval { get; set; }

        public int? SignatureApprove { get; set; }

        public Int64 OverTimeRequestSignatureId { get; set; }


        public string Comment { get; set; }

        public double MinutesCount { get; set; }

        public string SectionCode { get; set; }

        public TimeSpan? TimeFrom { get; set; }

        public TimeSpan? TimeTo { get; set; }

        public double? MinutesCountAfterFactor { get; set; }

        public double? Cost { get; set; }

        public double? HoursCount { get; set; }

        public string OverTimeTypeName { get; set; }
        public string EventName { get; set; }
        public string EventTypeName { get; set; }
        public string RequestFileName { get; set; }
        public byte MainType { get; set; }

        public int StepNumber { get; set; }
        /// <summary>
        /// These two flags state, per signature, whether a comment must accompany an approval or a
        /// refusal; they are plain values set by whatever fills this model.
        /// </summary>
        public bool SignatureApprovedComentMandatory { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public Models.WorkFlow.OverTimeSymphonyRequestModel OverTimeRequest { get; set; }

        public Personal.EmployeeModel Employee { get; set; }


    }
}
