/*
 * Links one request type to one subcontract group by their codes. It is mapped to
 * dbo.WF_RequestTypeSubContractGroups with the nullable key RequestTypeSubContractGroupId.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    #region RequestTypeSubContractGroupModel
    [Table("WF_RequestTypeSubContractGroups", Schema = "dbo")]
    [PrimaryKey("RequestTypeSubContractGroupId")]
    public class RequestTypeSubContractGroupModel : IAuditModel
    {
        public int? RequestTypeSubContractGroupId { get; set; }
        public int RequestTypeId { get; set; }
        public int SubContractGroupCode { get; set; }
    }
    #endregion
}
