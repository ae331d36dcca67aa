/*
 * Database-first entity for a position row, exposed through HousingEntities.Positions. The shown
 * housing code never queries it: HousingTransaction stores Position as a plain string, GetById
 * copies that string unresolved, and the entity-to-model map ignores PositionName.
 */
namespace DAL.Housing
{
	using System;
	
	public partial class Positions
	{
		public string PositionCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
		/// <summary>
		/// LevelCode is a byte code, the same type as Employees.LevelCode.
		/// </summary>
		public Nullable<byte> LevelCode { get; set; }
		public Nullable<double> AverageSalary { get; set; }
		public Nullable<bool> HealthCertificate { get; set; }
		public Nullable<byte> GuestCode { get; set; }
		/// <summary>
		/// Budget, Actual and GradeCode are short, so they range from -32768 to 32767, while
		/// BudgetLocal and its siblings below are doubles.
		/// </summary>
		public Nullable<short> Budget { get; set; }
		public Nullable<short> Actual { get; set; }
		public Nullable<short> GradeCode { get; set; }
		public Nullable<bool> Closed { get; set; }
		/// <summary>
		/// Maximum and minimum salary are independent columns; nothing in this class keeps
		/// MinimumSalary at or below MaximumSalary.
		/// </summary>
		public Nullable<double> MaximumSalary { get; set; }
		public Nullable<double> MinimumSalary { get; set; }
		public Nullable<int> Extra { get; set; }
		public Nullable<bool> CertificateOfMeasuringtheLevelOfSkillRequired { get; set; }
		public Nullable<double> AutomaticRaiseAmount { get; set; }
		public Nullable<bool> IsFirstPosition { get; set; }
		public string UpperPosition { get; set; }
		public Nullable<bool> InFirstSlide { get; set; }
		public Nullable<bool> IsDifferent { get; set; }
		public Nullable<bool> HiddenInChart { get; set; }
		public Nullable<bool> HideEmployees { get; set; }
		public Nullable<bool> SubPosition { get; set; }
		public Nullable<int> Shape { get; set; }
		public Nullable<bool> DrivingLicenceRequired { get; set; }
		public Nullable<bool> MarineCertificateRequired { get; set; }
		public Nullable<bool> RescueCertificateRequired { get; set; }
		public Nullable<int> ShowEmployeeMax { get; set; }
		public Nullable<double> BudgetLocal { get; set; }
		public Nullable<double> BudgetForeigner { get; set; }
		public Nullable<double> ActualLocal { get; set; }
		public Nullable<double> ActualForeigner { get; set; }
		public Nullable<int> EnglishLanguageGradeCode { get; set; }
		public string WDName { get; set; }
		public string PerformanceFormType { get; set; }
		public Nullable<double> AutomaticRaiseTotalLessThan { get; set; }
		public Nullable<int> JobCategoryCode { get; set; }
		public Nullable<int> MappingCode { get; set; }
		public string JobDescriptionFileName { get; set; }
	}
}
