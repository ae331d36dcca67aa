/*
 * Maps AC_DecisionLocation, linking a decision to a location. LocationCode is a byte, so codes
 * range from 0 to 255, and IsSelected and LocationName carry extra data for lists.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_DecisionLocation", Schema = "dbo")]
    [PrimaryKey("DecisionLocationCode")]
    [MasterTable("AC_Decision", "dbo")]
    [MasterTableForeignKey("DecisionCode")]
    public class DecisionLocationModel : IAuditModel
    {
        public int DecisionLocationCode { get; set; }
        public byte LocationCode { get; set; }
        public int DecisionCode { get; set; }

        public bool IsSelected { get; set; }
        public string LocationName { get; set; }
    }
}
