/*
 * Holds one establishment's record: code and names, HR contact, proxy details and six licence or
 * certificate numbers. Each of those six has an issue date and an expiry date, and each date is
 * stored twice, as a nullable DateTime and as a separate string. No code here converts between the
 * two forms, so they can disagree unless callers set both.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class EstablishmentModel
    {
        /// <summary>
        /// Non-nullable, so an unset code reads as 0 rather than null.
        /// </summary>
        public int EstablishmentCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Held as a string, not a number, so leading zeros or non-digit characters are kept as
        /// given.
        /// </summary>
        public string EstablishmenNumber { get; set; }
        /// <summary>
        /// Nullable, so null marks a missing foundation code, which is distinct from 0.
        /// </summary>
        public Nullable<int> FoundationCode { get; set; }
        public string HRResponsibleName { get; set; }
        public string HRResponsibleJob { get; set; }
        public string CommercialRegister { get; set; }
        public string OperatingLicense { get; set; }
        public string MunicipalLicense { get; set; }
        public string CivilDefenseLicense { get; set; }
        public string ClassificationCertificate { get; set; }
        public string LicensePriceLists { get; set; }
        /// <summary>
        /// Each expiry date is nullable; null means no date is recorded for that document.
        /// </summary>
        public Nullable<System.DateTime> CommercialRegisterExpireDate { get; set; }
        public Nullable<System.DateTime> OperatingLicenseExpireDate { get; set; }
        public Nullable<System.DateTime> MunicipalLicenseExpireDate { get; set; }
        public Nullable<System.DateTime> CivilDefenseLicenseExpireDate { get; set; }
        public Nullable<System.DateTime> ClassificationCertificateExpireDate { get; set; }
        public Nullable<System.DateTime> LicensePriceListsExpireDate { get; set; }
        /// <summary>
        /// String counterparts of the expiry dates above; nothing here checks that they match.
        /// </summary>
        public string CommercialRegisterExpireDateHijri { get; set; }
        public string OperatingLicenseExpireDateHijri { get; set; }
        public string MunicipalLicenseExpireDateHijri { get; set; }
        public string CivilDefenseLicenseExpireDateHijri { get; set; }
        public string ClassificationCertificateExpireDateHijri { get; set; }
        public string LicensePriceListsExpireDateHijri { get; set; }
        /// <summary>
        /// Has three states: true, false, or null when closure was never set.
        /// </summary>
        public Nullable<bool> Closed { get; set; }
        /// <summary>
        /// Issue dates cover the same six documents, in the same order as the expiry dates.
        /// </summary>
        public Nullable<System.DateTime> CommercialRegisterIssueDate { get; set; }
        public Nullable<System.DateTime> OperatingLicenseIssueDate { get; set; }
        public Nullable<System.DateTime> MunicipalLicenseIssueDate { get; set; }
        public Nullable<System.DateTime> CivilDefenseLicenseIssueDate { get; set; }
        public Nullable<System.DateTime> ClassificationCertificateIssueDate { get; set; }
        public Nullable<System.DateTime> LicensePriceListsIssueDate { get; set; }
        /// <summary>
        /// String counterparts of the issue dates, also unchecked against the DateTime values.
        /// </summary>
        public string CommercialRegisterIssueDateHijri { get; set; }
        public string OperatingLicenseIssueDateHijri { get; set; }
        public string MunicipalLicenseIssueDateHijri { get; set; }
        public string CivilDefenseLicenseIssueDateHijri { get; set; }
        public string ClassificationCertificateIssueDateHijri { get; set; }
        public string LicensePriceListsIssueDateHijri { get; set; }
        public string ProxyName { get; set; }
        public string ProxyTelephone { get; set; }
        public Nullable<System.DateTime> MDT { get; set; }
    }
}
