/*
 * Maps a row of AC_DecisionAuthority, linking one decision to one authority and recording whether,
 * when and by whom that authority received it. The attributes tag AC_Decision as the parent table,
 * joined through DecisionCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_DecisionAuthority", Schema = "dbo")]
    [PrimaryKey("DecisionAuthorityCode")]
    [MasterTable("AC_Decision", "dbo")]
    [MasterTableForeignKey("DecisionCode")]
    public class DecisionAuthorityModel : IAuditModel
    {
        public int DecisionAuthorityCode { get; set; }
        public int DecisionCode { get; set; }
        public int AuthorityCode { get; set; }
        public bool? IsRecieved { get; set; }
        public int? RecievedBy { get; set; }
        public System.DateTime? ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }

        public bool IsSelected { get; set; }
        public string AuthoritySerial { get; set; }
        public string AuthorityName { get; set; }
    }
}
