/*
 * Stores the value of one offer parameter for one job offer, in three separate text fields that
 * are all nullable strings.
 */
namespace DAL.Recruitment
{
    public partial class Rec_JobOfferDetail
    {
        public int JobOfferDetailCode { get; set; }
        public int JobOfferCode { get; set; }
        public int JobOfferParameterCode { get; set; }
        public string ParameterValue { get; set; }
        public string ParameterValue2 { get; set; }
        public string ParameterValueEn { get; set; }

        public virtual Rec_JobOffer Rec_JobOffer { get; set; }
        public virtual Rec_JobOfferParameter Rec_JobOfferParameter { get; set; }
    }
}
