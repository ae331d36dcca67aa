/*
 * One contact value of an applicant profile, typed by ContactTypeCode. IsDefault is a plain bool,
 * so nothing here stops several contacts from being marked default.
 */
namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployeeContact
    {
        public int RecruitEmployeeContactCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public int ContactTypeCode { get; set; }
        public string ContactValue { get; set; }
        public bool IsDefault { get; set; }

        public virtual Rec_ContactType Rec_ContactType { get; set; }
        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }
    }
}
