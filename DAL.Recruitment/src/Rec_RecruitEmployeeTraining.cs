/*
 * One training entry of an applicant profile: company name, address, required start and end dates,
 * optional training hours and a certificate file path. Unlike certificates, training has no
 * TillNow flag, and its ToDate is required.
 */
using System;

namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployeeTraining
    {
        public int RecruitEmployeeTrainingCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string TrainingCompanyName { get; set; }
        public string TrainingAddress { get; set; }
        public System.DateTime FromDate { get; set; }
        public System.DateTime ToDate { get; set; }
        public Nullable<int> TrainingHours { get; set; }
        public string CertificateFilePath { get; set; }
        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }
    }
}
