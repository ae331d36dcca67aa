/*
 * One reference person of an applicant profile, with name, phone number, job description and
 * e-mail. All are nullable strings with no format kept here.
 */
namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployeeReference
    {
        public int RecruitEmployeeReferenceCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string ReferenceName { get; set; }
        public string PhoneNumber { get; set; }
        public string JobDescription { get; set; }
        public string Email { get; set; }
        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }

    }
}
