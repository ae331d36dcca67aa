/*
 * Maps one approval step of a vehicle request to WF_VehicleRequestSignature. MasterTable and
 * MasterTableForeignKey name dbo.WF_VehicleRequest as the parent and VehicleRequestId as the link.
 * That link matches the key of VehicleRequestModel, whose VehicleRequestSignatures list holds
 * these rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.WorkFlow
{
    [Table("WF_VehicleRequestSignature")]
    [PrimaryKey("VehicleRequestSignatureId")]
    [MasterTable("WF_VehicleRequest", "dbo")]
    [MasterTableForeignKey("VehicleRequestId")]
    public class VehicleRequestSignatureModel : IAuditModel
    {
        public Int64 VehicleRequestSignatureId { get; set; }
        public Int64 VehicleRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public Byte Approved { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        /// <summary>
        /// The signature time is kept as text, separate from the nullable SignatureDate and its
        /// Hijri string.
        /// </summary>
        public String SignatureTime { get; set; }
        public String SignatureComment { get; set; }
        public int? Turn { get; set; }
        public String SignatureDateHijri { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }

        public String UserName { get; set; }
        public String ApprovalName { get; set; }
        public String Email { get; set; }
        public int? UserTypeCode { get; set; }
    }
}
