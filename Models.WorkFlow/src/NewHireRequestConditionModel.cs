/*
 * Describes one row of dbo.WF_NewHireRequestCondition: a condition linked to a new-hire request
 * through NewHireRequestCode, with attributes that name its key column and the WF_NewHireRequest
 * master table.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_NewHireRequestCondition", Schema = "dbo")]
    [PrimaryKey("NewHireRequestConditionCode")]
    [MasterTable("WF_NewHireRequest", "dbo")]
    [MasterTableForeignKey("NewHireRequestCode")]
    public class NewHireRequestConditionModel : IAuditModel
    {
        public int? NewHireRequestConditionCode { get; set; }

        public int PositionConditionCode { get; set; }

        public int NewHireRequestCode { get; set; }

        /// <summary>
        /// The two flags are independent, and nothing here forces a mandatory condition to be
        /// selected.
        /// </summary>
        public bool IsSelected { get; set; }
        public bool IsMandatory { get; set; }

        public string ConditionName { get; set; }
        public int ConditionCategoryCode { get; set; }
    }
}
