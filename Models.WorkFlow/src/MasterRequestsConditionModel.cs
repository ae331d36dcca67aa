/*
 * Stores one condition attached to a master request in dbo.WF_MasterRequestsCondition. The row has
 * its own key, MasterRequestConditionCode, and links to dbo.WF_MasterRequests through
 * MasterRequestCode, so one master request can carry many condition rows.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MasterRequestsCondition", Schema = "dbo")]
    [PrimaryKey(nameof(MasterRequestConditionCode))]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class MasterRequestsConditionModel: IAuditModel
    {
        public int MasterRequestConditionCode { get; set; }
        public int MasterRequestCode { get; set; }
        public int PositionConditionCode { get; set; }
        /// <summary>
        /// IsSelected and IsMandatory are independent flags. The class itself does not require a
        /// mandatory condition to be selected.
        /// </summary>
        public bool IsSelected { get; set; }
        public bool IsMandatory { get; set; }
        public string ConditionName { get; set; }
        public int ConditionCategoryCode { get; set; }
        public string ConditionCategoryName { get; set; }

    }
}
