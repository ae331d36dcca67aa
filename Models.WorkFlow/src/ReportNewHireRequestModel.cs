/*
 * Flat row for a new-hire request report: request, position, employee and organisation details,
 * salary bounds and total, image bytes, and seven numbered signature slots. Each slot n spreads
 * over five properties, Sign, SigDaten, UserTypeNameArSign, UserTypeNameSign and UserNameSign.
 * Reading slot 3 therefore uses Sig3, SigDate3, UserTypeNameArSig3, UserTypeNameSig3 and
 * UserNameSig3. The class has no attributes or logic.
 */
using Models.Base;
using Models.BasicData;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class ReportNewHireRequestModel
    {
        public int NewHireRequestCode { get; set; }
        public int TrackCode { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        /// <summary>
        /// Budjet and Actual are nullable ints, so a missing figure is null rather than 0.
        /// </summary>
        public int? Budjet { get; set; }
        public int? Actual { get; set; }
        public string PositionName { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Closed is a nullable bool, so it can be unset as well as true or false.
        /// </summary>
        public bool? Closed { get; set; }
        public DateTime? ContractDate { get; set; }
        public byte? LocationCode { get; set; }
        public string Department { get; set; }
        public string Division { get; set; }
        public string Section { get; set; }
        /// <summary>
        /// The salary bounds are double while TotalSalary is decimal, so comparing them needs a
        /// conversion.
        /// </summary>
        public double? MinimumSalary { get; set; }
        public double? MaximumSalary { get; set; }
        public DateTime? HiringDate { get; set; }
        public string CompanyName { get; set; }
        public decimal? TotalSalary { get; set; }
        /// <summary>
        /// Raw image bytes, null when absent.
        /// </summary>
        public byte[] ImageLogo { get; set; }
        /// <summary>
        /// Adding an eighth signature slot means adding all five matching properties, not just
        /// another Sig field.
        /// </summary>
        public byte[] Sig1 { get; set; }
        public byte[] Sig2 { get; set; }
        public byte[] Sig3 { get; set; }
        public byte[] Sig4 { get; set; }
        public byte[] Sig5 { get; set; }
        public byte[] Sig6 { get; set; }
        public byte[] Sig7 { get; set; }
        public byte[] ImageState { get; set; }
        public DateTime? SigDate1 { get; set; }
        public DateTime? SigDate2 { get; set; }
        public DateTime? SigDate3 { get; set; }
        public DateTime? SigDate4 { get; set; }
        public DateTime? SigDate5 { get; set; }
        public DateTime? SigDate6 { get; set; }
        public DateTime? SigDate7 { get; set; }
        public string UserTypeNameArSig1 { get; set; }
        public string UserTypeNameArSig2 { get; set; }
        public string UserTypeNameArSig3 { get; set; }
        public string UserTypeNameArSig4 { get; set; }
        public string UserTypeNameArSig5 { get; set; }
        public string UserTypeNameArSig6 { get; set; }
        public string UserTypeNameArSig7 { get; set; }
        public string UserTypeNameSig1 { get; set; }
        public string UserTypeNameSig2 { get; set; }
        public string UserTypeNameSig3 { get; set; }
        public string UserTypeNameSig4 { get; set; }
        public string UserTypeNameSig5 { get; set; }
        public string UserTypeNameSig6 { get; set; }
        public string UserTypeNameSig7 { get; set; }
        public string UserNameSig1 { get; set; }
        public string UserNameSig2 { get; set; }
        public string UserNameSig3 { get; set; }
        public string UserNameSig4 { get; set; }
        public string UserNameSig5 { get; set; }
        public string UserNameSig6 { get; set; }
        public string UserNameSig7 { get; set; }
        /// <summary>
        /// The employee image exists twice: as a string here and as bytes in EmployeeImageReport.
        /// </summary>
        public string EmployeeImage { get; set; }
        public byte[] EmployeeImageReport { get; set; }
    }
}
