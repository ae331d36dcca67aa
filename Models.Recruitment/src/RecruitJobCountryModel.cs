/*
 * Maps one country attached to a recruit job to the Rec_RecruitJobCountry table. Its attributes
 * give the key column and link it to Rec_RecruitJob through RecruitJobCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJobCountry", Schema = "dbo")]
    [PrimaryKey("RecruitJobCountryCode")]
    [MasterTable("Rec_RecruitJob", "dbo")]
    [MasterTableForeignKey("RecruitJobCode")]
    public class RecruitJobCountryModel : IAuditModel
    {
        public int RecruitJobCountryCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int CountryCode { get; set; }
        public string CountryName { get; set; }
    }
}
