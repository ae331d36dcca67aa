/*
 * Stores one approval step of a master request. It maps to dbo.WF_MasterRequestsSignature, with
 * WF_MasterRequests named as the master table through MasterRequestCode. Each row records the
 * user, step number and turn, the approval state, the signature date, time and comment, and who
 * changed the step and when. Name strings and IsMyOrder sit beside the stored columns, and files
 * attached to the step come as a list.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MasterRequestsSignature", Schema = "dbo")]
    [PrimaryKey("MasterRequestSignatureCode")]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class MasterRequestsSignatureModel : IAuditModel
    {
        public int MasterRequestSignatureCode { get; set; }
        public int MasterRequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        /// <summary>
        /// Approved is a byte rather than a bool, so it can hold more than two states.
        /// </summary>
        public byte Approved { get; set; }
        public DateTime? SignatureDate { get; set; }

        public string SignatureDateHijri { get; set; }

        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public string SignatureCommentInverse { get; set; }
        public int? Turn { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public int? UserTypeCode { get; set; }//نوع مسار الموافقة
        public int? RecommendationTypeCode { get; set; }//نوع الموافقة

        public bool IsRecommandOnly { get;set; }
        public List<MasterRequestsSignatureFileModel> WF_MasterRequestsSignatureFiles { get; set; }

        public string UserTypeName { get; set; }

        public bool IsMyOrder { get; set; }
        public string UserName { get; set; }
        public string EmployeeName { get; set; }
        public string ApprovalName { get; set; }
        public string FileName { get; set; }

    }
}
