/*
 * Defines the request-field type and the stored detail row for a hire candidate request.
 * HireCandidateRequestModel maps to WF_HireCandidateRequest and is keyed by MasterRequestCode,
 * which also ties it to its parent row in WF_MasterRequests. The name fields sit beside their
 * codes for display.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    /// <summary>
    /// Adds no members to RequestFields.
    /// </summary>
    public class HireCandidateRequestFields : RequestFields
    {
    }

    [Table("WF_HireCandidateRequest", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    [MasterTable("WF_MasterRequests")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class HireCandidateRequestModel 
    {
        #region Properties       
        public int? MasterRequestCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public string SectionCode { get; set; }
        public string PositionCode { get; set; }
        public int ApplyForJobCode { get; set; }
        public string ForeignerUserName { get; set; }
        public string SectionName { get; set; }
        public string PositionName { get; set; }
        public virtual MasterRequestsModel WF_MasterRequests { get; set; }
        #endregion
    }
}
