/*
 * Database-first Entity Framework entity for one employee row, exposed through
 * HousingEntities.Employees. Housing code uses only a few of its columns: the repository's GetById
 * joins HousingTransaction to it on EmployeeCode and copies SectionCode into the model, and the
 * Sections navigation links it to its section. Almost every column is Nullable, so database nulls
 * load without error. The other columns are payroll and personnel data that pass through
 * unchanged.
 */
namespace DAL.Housing
{
	using System;
	
	public partial class Employees
	{
		/// <summary>
		/// GetById's inner join matches this against the nullable HousingTransaction.EmployeeCode.
		/// A transaction whose code is null, or has no employee row, gets nothing from that join
		/// and falls to the fallback query, which accepts only code 0.
		/// </summary>
		public int EmployeeCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
		/// <summary>
		/// Has three states, null, true or false; the code here gives no meaning to either value.
		/// </summary>
		public Nullable<bool> Sex { get; set; }
		public Nullable<System.DateTime> BirthDate { get; set; }
		/// <summary>
		/// Hijri dates like this one are separate string columns beside their DateTime twins;
		/// nothing in this class converts or syncs the two, so each must be set on its own.
		/// </summary>
		public string BirthDateHijri { get; set; }
		public Nullable<int> BirthCityCode { get; set; }
		public string BirthDestination { get; set; }
		public string BirthDestinationArabic { get; set; }
		/// <summary>
		/// Byte codes here and below hold 0 to 255. Storing a wider int needs an explicit cast,
		/// which keeps only the low eight bits under unchecked arithmetic, so 256 becomes 0.
		/// </summary>
		public Nullable<byte> LocationCode { get; set; }
		public string DivisionCode { get; set; }
		public string DepartmentCode { get; set; }
		/// <summary>
		/// GetById copies this into HousingTransactionModel.SectionCode; a transaction found by the
		/// employee-less fallback gets an empty string instead.
		/// </summary>
		public string SectionCode { get; set; }
		public string PositionCode { get; set; }
		public Nullable<byte> LevelCode { get; set; }
		/// <summary>
		/// Numbers held as double, like this one and InsuranceNumber, are exact only for integers
		/// up to 2^53.
		/// </summary>
		public Nullable<double> LokerNumber { get; set; }
		public Nullable<byte> IDTypeCode { get; set; }
		public string IdIssueFrom { get; set; }
		public string IdIssueFromArabic { get; set; }
		public string IdNumber { get; set; }
		public string IDpolice_station { get; set; }
		public Nullable<int> IdCityCode { get; set; }
		public Nullable<System.DateTime> IdIssueDate { get; set; }
		public Nullable<System.DateTime> IdExpireDate { get; set; }
		public string Blood { get; set; }
		public Nullable<byte> Children_Number { get; set; }
		public Nullable<byte> ContractCode { get; set; }
		public Nullable<System.DateTime> HiringDate { get; set; }
		public string HiringDateHijri { get; set; }
		public Nullable<System.DateTime> ContractDate { get; set; }
		public string ContractDateHijri { get; set; }
		public Nullable<System.DateTime> ContractExpireDate { get; set; }
		public string ContractExpireDateHijri { get; set; }
		public Nullable<System.DateTime> ProbationDate { get; set; }
		public string ProbationDateHijri { get; set; }
		public Nullable<System.DateTime> ExperienceDate { get; set; }
		public string ExperienceDateHijri { get; set; }
		public Nullable<System.DateTime> NextWageReviewDate { get; set; }
		/// <summary>
		/// Holds a date, not an amount, and LastWageHijri is its string companion.
		/// </summary>
		public Nullable<System.DateTime> LastWage { get; set; }
		public string LastWageHijri { get; set; }
		public Nullable<System.DateTime> ChainDate { get; set; }
		public Nullable<byte> InsuranceCode { get; set; }
		public Nullable<double> InsuranceNumber { get; set; }
		public string InsureDateHijri { get; set; }
		public Nullable<byte> ReligionCode { get; set; }
		public Nullable<byte> NationalityCode { get; set; }
		/// <summary>
		/// Amounts such as this and BasicSalary are binary doubles, so sums can carry rounding
		/// error; for example, 0.1 + 0.2 is not exactly 0.3.
		/// </summary>
		public Nullable<double> TotalSalary { get; set; }
		public Nullable<byte> MaritalCode { get; set; }
		public Nullable<byte> RestaurantCode { get; set; }
		public Nullable<byte> GeneralTypeCode { get; set; }
		public Nullable<byte> CurrencyCode { get; set; }
		public Nullable<double> TempValue { get; set; }
		/// <summary>
		/// A property named New compiles because C# keywords are case-sensitive; only the lowercase
		/// new is reserved.
		/// </summary>
		public Nullable<bool> New { get; set; }
		public Nullable<byte> ResignationCode { get; set; }
		public Nullable<System.DateTime> ResignationDate { get; set; }
		public string ResignationDateHijri { get; set; }
		public Nullable<bool> Hirable { get; set; }
		public string ResignationComment { get; set; }
		public Nullable<byte> BankCode { get; set; }
		public string BankAccountNumber { get; set; }
		public string MedicalId { get; set; }
		/// <summary>
		/// Unlike the bool flags, Active is a byte, so besides null it can carry more than two
		/// states.
		/// </summary>
		public Nullable<byte> Active { get; set; }
		public Nullable<byte> GuestCode { get; set; }
		public Nullable<int> CityCode { get; set; }
		public string EngFullAddress { get; set; }
		public string ArabicFullAddress { get; set; }
		public string OldFullAddress { get; set; }
		public string Area { get; set; }
		public string Police_Station { get; set; }
		public string EngArea { get; set; }
		public string EngPolice_Station { get; set; }
		public Nullable<double> Minimum12 { get; set; }
		public Nullable<double> FixedServeCharge { get; set; }
		public string MotherName { get; set; }
		public string Telephone { get; set; }
		public string Mobile { get; set; }
		public string EMail { get; set; }
		public Nullable<double> CurrPercent { get; set; }
		public Nullable<bool> Hidden { get; set; }
		public Nullable<bool> Transfer { get; set; }
		public Nullable<byte> VacationCalcCode { get; set; }
		public Nullable<double> DayRate { get; set; }
		public string AccountCode { get; set; }
		public string CostCenter { get; set; }
		public string AccountHours { get; set; }
		public Nullable<double> OldSalary { get; set; }
		/// <summary>
		/// The repository's room occupancy checks read StaffRooms and
		/// HousingTransaction.RoomNumber, not this column.
		/// </summary>
		public string RoomNumber { get; set; }
		public Nullable<bool> RetestMedical { get; set; }
		public Nullable<double> Liveinsurance { get; set; }
		public Nullable<double> BasicSalary { get; set; }
		public Nullable<double> AutoGrossUpTo { get; set; }
		public Nullable<double> ServiceFixedFactor { get; set; }
		public Nullable<double> Cola { get; set; }
		public Nullable<double> Otherallowance { get; set; }
		public Nullable<bool> StopPayment { get; set; }
		public Nullable<bool> NotApplicableToHolidayAllowance { get; set; }
		public Nullable<bool> TaskForce { get; set; }
		public Nullable<double> ExSalary { get; set; }
		public Nullable<byte> Security { get; set; }
		public Nullable<bool> ColleagueBox { get; set; }
		public string StopSalaryReason { get; set; }
		public Nullable<bool> NotApplicableToTransportationAllowance { get; set; }
		public Nullable<bool> StopSalary { get; set; }
		public Nullable<System.DateTime> ResignationPostingDate { get; set; }
		public string ResignationPostingDateHijri { get; set; }
		public Nullable<bool> NoTaxAbsolution { get; set; }
		public Nullable<bool> NoTaxes { get; set; }
		public Nullable<bool> OutofattendanceMachine { get; set; }
		public Nullable<bool> NoGrossForTaxes { get; set; }
		public Nullable<bool> StopServiceCharge { get; set; }
		public Nullable<bool> NoGrossForinsurance { get; set; }
		public Nullable<bool> TaxsForNotResident { get; set; }
		public Nullable<int> PensionCode { get; set; }
		public Nullable<byte> GrossUpCode { get; set; }
		public Nullable<bool> StopPaymentThisMonthOnly { get; set; }
		public string SpecialID { get; set; }
		public Nullable<int> TimeRuleCode { get; set; }
		public Nullable<byte> EmployeeType { get; set; }
		public Nullable<double> WorkHoures { get; set; }
		public Nullable<double> SickOld { get; set; }
		public Nullable<int> TaxTypeCode { get; set; }
		public Nullable<int> HRStatusCode { get; set; }
		public Nullable<int> PayStatusCode { get; set; }
		public Nullable<bool> KeepHimActiveForOneMonth { get; set; }
		public Nullable<System.DateTime> PostingRecordDate { get; set; }
		public Nullable<double> LastMyoffsetBoll { get; set; }
		public Nullable<int> EmployeeGradeCode { get; set; }
		public Nullable<int> ProjectCode { get; set; }
		public Nullable<int> OrganizationStructureCode { get; set; }
		public string Org4Code { get; set; }
		public string Org5Code { get; set; }
		public string Org6Code { get; set; }
		public string Org7Code { get; set; }
		public string Org8Code { get; set; }
		public string Org9Code { get; set; }
		public Nullable<System.DateTime> MDT { get; set; }
		public Nullable<double> AttendWorkingHours { get; set; }
	
		/// <summary>
		/// With lazy loading off, as the connection-string constructor of HousingEntities sets it,
		/// this stays null unless loaded explicitly, for example with Include. The parameterless
		/// constructor keeps EF's default settings.
		/// </summary>
		public virtual Sections Sections { get; set; }
	}
}
