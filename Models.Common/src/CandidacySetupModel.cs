/*
 * Defines a candidacy setup record, its child month rows and the checks they go through. Field
 * attributes check each value on its own: required names up to 150 characters, required dates and
 * Hijri text, and a candidate cap from 1 to 100. Validate then compares Year and the chosen months
 * against ToDate, in the way AnnualMonthly selects. CandidacySetupMonthModel rows point to their
 * parent through CandidacySetupCode, the parent's key column.
 */
using Models.Base;
using Models.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Models.Common
{
	[Table("CandidacySetup", Schema = "dbo")]
	[PrimaryKey("CandidacySetupCode")]

	public class CandidacySetupModel : IAuditModel, IValidatableObject
	{
		public int? CandidacySetupCode { get; set; }
        /// <summary>
        /// Labels and messages for the two name fields come from CandidacyTypeRes, while the other
        /// fields use CandidacySetupRes. A 151-character name fails MaxLength, and Required also
        /// rejects empty or whitespace-only text.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CandidacyTypeRes), Name = "NameLabel")]
        [Required(
			ErrorMessageResourceType = typeof(Resources.CandidacyTypeRes),
			ErrorMessageResourceName = "NameRequired")]
		[MaxLength(150,
			ErrorMessageResourceType = typeof(Resources.CandidacyTypeRes),
			ErrorMessageResourceName = "NameExceededMaxLength")]
		public string Name { get; set; }

		[Display(ResourceType = typeof(Resources.CandidacyTypeRes), Name = "Arabic_NameLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacyTypeRes),
			ErrorMessageResourceName = "Arabic_NameRequired")]
		[MaxLength(150,
			ErrorMessageResourceType = typeof(Resources.CandidacyTypeRes),
			ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
		public string Arabic_Name { get; set; }

		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "CandidacyTypeLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "CandidacyTypeRequired")]
		public int CandidacyTypeCode { get; set; }

		/// <summary>
		/// The yyyy-MM-dd format applies in edit fields too, so date inputs show a four-digit year,
		/// month and day joined by hyphens.
		/// </summary>
		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "FromDateLabel")]
		[DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "FromDateRequired")]
		public Nullable<DateTime> FromDate { get; set; }

		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "FromDateHijriLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "FromDateHijriRequired")]
		[HijriDateAttribute(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes),
		  ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
		public string FromDateHijri { get; set; }

		/// <summary>
		/// Validate reads the month and year of ToDate, so its cross-checks depend on this value
		/// being set.
		/// </summary>
		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "ToDateLabel")]
		[DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "ToDateRequired")]
		[GreaterDateAttribute(EnableEquality = true, EarlierDateField = "FromDate",
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "ToDateGreaterThanFromDate")]
		public Nullable<DateTime> ToDate { get; set; }

		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "ToDateHijriLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "ToDateHijriRequired")]
		[HijriDateAttribute(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes),
		  ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
		public string ToDateHijri { get; set; }

		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "DependOnPreviousCandidaciesLabel")]
		public bool DependOnPreviousCandidacies { get; set; }

		/// <summary>
		/// Range is inclusive: 1 and 100 pass, while 0 (the default for an unset int) and 101 fail.
		/// </summary>
		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "MaxCountCandidatesForSectionLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "MaxCountCandidatesForSectionRequired")]
		[Range(1, 100,
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "MinMaxCountCandidatesForSectionRange")]
		public int MaxCountCandidatesForSection { get; set; }

		/// <summary>
		/// Selects the Validate branch: 1 checks the months and Year against ToDate, 2 requires
		/// Year to equal ToDate's year, and any other value skips both checks.
		/// </summary>
		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "AnuualMonthlyLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "AnuualMonthlyRequired")]
		public int AnnualMonthly { get; set; }

		/// <summary>
		/// Year is nullable. When it is null, the lifted &gt;= and &gt; comparisons in Validate are
		/// false, so value 1 reports nothing, but != is true, so value 2 reports the Year error.
		/// </summary>
		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "YearLabel")]
		public int? Year { get; set; }
		public List<CandidacySetupMonthModel> CandidacySetupMonths { get; set; }
		/// <summary>
		/// Starting with an empty list means Validate can call Select on CandidacySetupMonths
		/// without a null check, unless a caller later assigns null.
		/// </summary>
		public CandidacySetupModel()
		{
			CandidacySetupMonths = new List<CandidacySetupMonthModel>();
		}

		public string CandidacySetupName { get; set; }

		/// <summary>
		/// Yields results lazily, one for each failed check. ToDate.Value throws
		/// InvalidOperationException when ToDate is null, so both branches need ToDate to be set.
		/// </summary>
		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			if (AnnualMonthly == 1)
			{
				var candidacySetupMonthsList = CandidacySetupMonths.Select(p => p.Month).ToList();

				int toMonth = ToDate.Value.Month;
				int toYear = ToDate.Value.Year;
				// Months are only checked when Year reaches ToDate's year. Example: ToDate in
				// month 6 with Year equal to its year, and months 3, 7 and 9, gives two month
				// errors (for 7 and 9) against AnnualMonthly.
				if (Year >= toYear)
				{
					// A month that appears twice and is past ToDate's month yields two identical
					// results.
					foreach (var monthVal in candidacySetupMonthsList)
					{
						if (monthVal > toMonth)
						{
							yield return new ValidationResult(Resources.CandidacySetupRes.MonthsNotBetweenFromDateAndEndDate, new[] { "AnnualMonthly" });
						}
					}
				}


				// Reported with no member names, so it appears as a model-level error. With Year
				// one above ToDate's year, the example above gives this error on top of the two
				// month errors.
				if (Year > toYear)
				{
					yield return new ValidationResult(Resources.CandidacySetupRes.MsgYearShouldBeLethThanOrEqualYearEndOfDate);
				}
			}

			if (AnnualMonthly == 2)
			{
				int toYear = ToDate.Value.Year;
				// Only an exact match passes. The error is attached to the Year member.
				if (Year != toYear)
				{
					yield return new ValidationResult(Resources.CandidacySetupRes.MsgYearShouldBeEqualYearEndOfDate, new[] { "Year" });
				}
			}
		}
	}

	#region Details

	/// <summary>
	/// Child row of CandidacySetup. Its non-nullable CandidacySetupCode carries the parent's key,
	/// and Month is the value Validate compares with ToDate's month.
	/// </summary>
	[Table("CandidacySetupMonth", Schema = "dbo")]
	[PrimaryKey("CandidacySetupMonthCode")]
	[MasterTable("CandidacySetup", "dbo")]
	[MasterTableForeignKey("CandidacySetupCode")]
	public class CandidacySetupMonthModel : IAuditModel
	{
		public Nullable<int> CandidacySetupMonthCode { get; set; }
		public int CandidacySetupCode { get; set; }

		[Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "MonthsLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.CandidacySetupRes),
			ErrorMessageResourceName = "MonthsRequired")]
		public int Month { get; set; }
	} 
	#endregion
}
