/*
 * One certificate entry of an applicant profile: a name, a required start date, an optional end
 * date, a TillNow flag and a file path. ToDate and TillNow are separate fields, so nothing here
 * keeps them consistent.
 */
using System;

namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployeeCertificate
    {
        public int RecruitEmployeeCertificateCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string CertificateName { get; set; }
        public System.DateTime FromDate { get; set; }
        public Nullable<System.DateTime> ToDate { get; set; }
        public bool TillNow { get; set; }
        public string CertificateFilePath { get; set; }

        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }
    }
}
