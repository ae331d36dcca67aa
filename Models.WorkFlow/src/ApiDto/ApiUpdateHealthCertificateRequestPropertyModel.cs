/*
 * Holds health certificate details for a request: request and employee codes, certificate type,
 * card number, issue place, and issue, expiry and training-end dates.
 */
using System;

namespace Models.WorkFlow.ApiDto
{
    public class ApiUpdateHealthCertificateRequestPropertyModel
    {
        public int? MasterRequestCode { get; set; }
        public int? EmployeeCode { get; set; }

        public int? HealthCertificateTypeCode { get; set; }

        public string CardNumber { get; set; }

        public string IssuePlace { get; set; }

        public DateTime? ExpireDate { get; set; }

        public DateTime? IssueDate { get; set; }
        public DateTime? EndTrainingDate { get; set; }
        /// <summary>
        /// Each date also has a Hijri text twin. The two forms are separate fields, and nothing
        /// here keeps them consistent.
        /// </summary>
        public string IssueDateHijri { get; set; }
        public string ExpireDateHijri { get; set; }
        public string EndTrainingDateHijri { get; set; }
    }

}
