/*
 * Holds reimbursement request data in two forms. ReimbursementRequestModel maps to
 * WF_ReimbursementRequest, sits under WF_MasterRequests through MasterRequestCode, and owns a list
 * of ReimbursementDocumentModel rows that point back to it. The Api classes repeat the same
 * members without table attributes, and their document list is named Documents.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    /// <summary>
    /// One attached document; MasterRequestCode ties it to the request it belongs to.
    /// </summary>
    public class ReimbursementDocumentModel
    {
        public int? ReimbursementDocumentCode { get; set; }
        public int? MasterRequestCode { get; set; }
        public string FileName { get; set; }
        public virtual ReimbursementRequestModel WF_ReimbursementRequest { get; set; }
    }
    /// <summary>
    /// Api twin of ReimbursementDocumentModel, whose back-navigation is typed to
    /// ApiReimbursementRequestModel.
    /// </summary>
    public class ApiReimbursementDocumentModel
    {
        public int? ReimbursementDocumentCode { get; set; }
        public int? MasterRequestCode { get; set; }
        public string FileName { get; set; }
        public virtual ApiReimbursementRequestModel WF_ReimbursementRequest { get; set; }
    }
    [Table("WF_ReimbursementRequest", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    [MasterTable("WF_MasterRequests")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class ReimbursementRequestModel : IAuditModel
    {
        public int? MasterRequestCode { get; set; }
        /// <summary>
        /// MemberNumber and BeneficiaryName are both required, so null or empty strings fail
        /// validation; the Api form keeps the same rules and messages.
        /// </summary>
        [Display(ResourceType = typeof(ReimbursementRequestRes), Name = "MemberNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(ReimbursementRequestRes), ErrorMessageResourceName = "MemberNumberRequired")]
        public string MemberNumber { get; set; }
        [Display(ResourceType = typeof(ReimbursementRequestRes), Name = "BeneficiaryNameLabel")]
        [Required(ErrorMessageResourceType = typeof(ReimbursementRequestRes), ErrorMessageResourceName = "BeneficiaryNameRequired")]
        public string BeneficiaryName { get; set; }

        /// <summary>
        /// Document rows of this request; each one has WF_ReimbursementRequest pointing back here.
        /// </summary>
        public virtual List<ReimbursementDocumentModel> WF_ReimbursementDocument { get; set; }
    }
    public class ApiReimbursementRequestModel : IAuditModel
    {
        public int? MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(ReimbursementRequestRes), Name = "MemberNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(ReimbursementRequestRes), ErrorMessageResourceName = "MemberNumberRequired")]
        public string MemberNumber { get; set; }
        [Display(ResourceType = typeof(ReimbursementRequestRes), Name = "BeneficiaryNameLabel")]
        [Required(ErrorMessageResourceType = typeof(ReimbursementRequestRes), ErrorMessageResourceName = "BeneficiaryNameRequired")]
        public string BeneficiaryName { get; set; }
        /// <summary>
        /// Plays the same role as WF_ReimbursementDocument but is typed to the Api document model.
        /// </summary>
        public virtual List<ApiReimbursementDocumentModel> Documents { get; set; }
    }
}
