/*
 * Maps one row of dbo.Rec_JobOfferDetail, a parameter value on a job offer; its MasterTable
 * attributes name dbo.Rec_JobOffer and JobOfferCode, the table and key of JobOfferModel, which
 * holds these rows in JobOfferDetails.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobOfferDetail", Schema = "dbo")]
    [PrimaryKey("JobOfferDetailCode")]
    [MasterTable("Rec_JobOffer", "dbo")]
    [MasterTableForeignKey("JobOfferCode")]
    public class JobOfferDetailModel : IAuditModel
    {
        /// <summary>
        /// Not nullable, so a new instance holds 0 here.
        /// </summary>
        public int JobOfferDetailCode { get; set; }
        public int JobOfferCode { get; set; }
        public int JobOfferParameterCode { get; set; }
        public string ParameterValue { get; set; }
        public string ParameterName { get; set; }
        public string ParameterNameAr { get; set; }
        public byte ParameterType { get; set; }
        public int OrderNo { get; set; }
        public string ParameterValue2 { get; set; }
        public string ParameterValueEn { get; set; }
    }
}
