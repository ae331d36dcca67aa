/*
 * Maps a row of WF_PenaltyRequestSignature in schema dbo, keyed by PenaltyRequestSignatureCode and
 * tied to master table WF_PenaltyRequest through PenaltyRequestCode. Its properties match those of
 * ApiPenaltyRequestSignatureModel, without that class's derived properties, FromSaveIndex or
 * navigation objects.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Common;

namespace Models.WorkFlow
{
    [Table("WF_PenaltyRequestSignature", Schema = "dbo")]
    [PrimaryKey("PenaltyRequestSignatureCode")]
    [MasterTable("WF_PenaltyRequest", "dbo"), MasterTableForeignKey("PenaltyRequestCode")]
    public class PenaltyRequestSignatureModel : IAuditModel
    {
        public int PenaltyRequestSignatureCode { get; set; }
        public int PenaltyRequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        public byte Approved { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<System.DateTime> SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public Nullable<int> Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public Nullable<int> OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public Nullable<short> PenaltyCode { get; set; }


        /// <summary>
        /// From here on, the properties hold names, discount figures and the inverse comment beside
        /// the signature columns; no attribute marks which of them the table stores.
        /// </summary>
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public Nullable<int> PenaltyRepeat { get; set; }
        /// <summary>
        /// Decimal, and paired with DiscountByDayNextMonth and DiscountByValueNextMonth beside the
        /// MovePenaltyToNextMonth flag.
        /// </summary>
        public Nullable<decimal> DiscountByDay { get; set; }
        public Nullable<decimal> DiscountByValue { get; set; }
        public Nullable<bool> MovePenaltyToNextMonth { get; set; }
        public Nullable<decimal> DiscountByDayNextMonth { get; set; }
        public Nullable<decimal> DiscountByValueNextMonth { get; set; }
        public Nullable<int> UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
    }
}
