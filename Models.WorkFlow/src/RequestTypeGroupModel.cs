/*
 * Groups request types. It is mapped to dbo.WF_RequestTypeGroup with key RequestTypeGroupCode, and
 * holds English and Arabic names, a visibility flag and the list of request types in the group.
 */
using Models.Base;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{

    #region RequestTypeGroupModel
    [Table("WF_RequestTypeGroup", Schema = "dbo")]
    [PrimaryKey("RequestTypeGroupCode")]
    public class RequestTypeGroupModel : IAuditModel
    {
        public int? RequestTypeGroupCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public bool IsVisible { get; set; }

        public virtual List<RequestTypeModel> WF_RequestType { get; set; }
    }
    #endregion

}
