/*
 * Holds one bank's record as plain properties with no logic: codes, names in two languages,
 * account and company identifiers, file-export settings, audit fields and an optional link to a
 * CurrencyModel.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class BankModel
    {
        /// <summary>
        /// A byte, so bank codes run from 0 to 255.
        /// </summary>
        public byte BankCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public double? BankNet { get; set; }

        public string StringNet { get; set; }

        public string ArbStringNet { get; set; }

        public string Branch { get; set; }

        public string AccountNumber { get; set; }

        public string CompanyCode { get; set; }

        /// <summary>
        /// The nullable code that sits beside the Currency reference below; null means no currency
        /// code is set.
        /// </summary>
        public byte? CurrencyCode { get; set; }

        public bool? Stop { get; set; }

        public byte? ExportFileType { get; set; }

        public string CompanyAddress { get; set; }

        public string BankAddress { get; set; }

        public int? EmployeesCountDigits { get; set; }

        public string NetSalariesAccount { get; set; }

        public string TotalAmountFormat { get; set; }

        public string BankShortName { get; set; }

        public string AccountNumber2 { get; set; }

        /// <summary>
        /// Non-nullable audit fields: if never assigned, CreatedBy reads 0 and CreationDate reads
        /// DateTime.MinValue.
        /// </summary>
        public int CreatedBy { get; set; }

        public DateTime CreationDate { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public string SpecialText1 { get; set; }

        public string SpecialText2 { get; set; }

        public string SpecialText3 { get; set; }
        public string Serial { get; set; }
        public bool? OutOfExportBankFile { get; set; }

        public virtual CurrencyModel Currency { get; set; }
    }
}
