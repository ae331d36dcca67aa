using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace NotificationServiceWeb.Reports.reportsDataSetTableAdapters
{
    /// <summary>
    /// The Employees table adapter of the report data set: the update of one employee row by its
    /// original code, which the overload in EmployeesTableAdapter.Custom.cs calls. The connection
    /// string is the service's ("Payroll" in App.config).
    /// </summary>
    public partial class EmployeesTableAdapter
    {
        private SqlConnection _connection;

        internal SqlConnection Connection
        {
            get { return _connection ?? (_connection = new SqlConnection(ConfigurationManager.ConnectionStrings["Payroll"].ConnectionString)); }
            set { _connection = value; }
        }

        public virtual int Update(int EmployeeCode, string Name, string Arabic_Name, bool? Sex, DateTime? BirthDate, int? BirthCityCode, string BirthDestination, string BirthDestinationArabic, byte? LocationCode, string DivisionCode, string DepartmentCode, string SectionCode, string PositionCode, byte? LevelCode, double? LokerNumber, byte? IDTypeCode, string IdIssueFrom, string IdIssueFromArabic, string IdNumber, string IDpolice_station, int? IdCityCode, DateTime? IdIssueDate, DateTime? IdExpireDate, string Blood, byte? Children_Number, byte? ContractCode, DateTime? HiringDate, DateTime? ContractDate, DateTime? ContractExpireDate, DateTime? ProbationDate, DateTime? ExperienceDate, DateTime? NextWageReviewDate, DateTime? LastWage, DateTime? ChainDate, byte? InsuranceCode, double? InsuranceNumber, byte? ReligionCode, byte? NationalityCode, double? TotalSalary, byte? MaritalCode, byte? RestaurantCode, byte? GeneralTypeCode, byte? CurrencyCode, double? TempValue, double? SickOld, bool? New, byte? ResignationCode, DateTime? ResignationDate, bool? Hirable, string ResignationComment, byte? BankCode, string BankAccountNumber, string MedicalId, byte? Active, byte? GuestCode, int? CityCode, string EngFullAddress, string ArabicFullAddress, string OldFullAddress, string Area, string Police_Station, string EngArea, string EngPolice_Station, double? Minimum12, double? FixedServeCharge, string MotherName, string Telephone, string Mobile, string EMail, double? CurrPercent, bool? Hidden, bool? Transfer, byte? VacationCalcCode, double? DayRate, double? WorkHoures, string AccountCode, string CostCenter, string AccountHours, double? OldSalary, string RoomNumber, bool? RetestMedical, double? Liveinsurance, double? BasicSalary, double? AutoGrossUpTo, double? ServiceFixedFactor, double? Cola, double? Otherallowance, bool? StopPayment, bool? NotApplicableToHolidayAllowance, bool? TaskForce, double? ExSalary, byte? Security, bool? ColleagueBox, string StopSalaryReason, bool? NotApplicableToTransportationAllowance, bool? StopSalary, DateTime? ResignationPostingDate, bool? NoTaxAbsolution, bool? NoTaxes, bool? OutofattendanceMachine, bool? NoGrossForTaxes, bool? StopServiceCharge, bool? NoGrossForinsurance, bool? TaxsForNotResident, int? PensionCode, byte? GrossUpCode, bool? StopPaymentThisMonthOnly, string SpecialID, int? TimeRuleCode, byte? EmployeeType, string BirthDateHijri, string ContractDateHijri, string ContractExpireDateHijri, string HiringDateHijri, string ProbationDateHijri, string ExperienceDateHijri, string LastWageHijri, string InsureDateHijri, string ResignationDateHijri, string ResignationPostingDateHijri, int? TaxTypeCode, int? HRStatusCode, int? PayStatusCode, bool? KeepHimActiveForOneMonth, DateTime? PostingRecordDate, double? LastMyoffsetBoll, int? EmployeeGradeCode, int? ProjectCode, int Original_EmployeeCode)
        {
            return UpdateEmployee(Original_EmployeeCode,
                ("EmployeeCode", EmployeeCode), ("Name", Name), ("Arabic_Name", Arabic_Name), ("Sex", Sex), ("BirthDate", BirthDate), ("BirthCityCode", BirthCityCode),
                ("BirthDestination", BirthDestination), ("BirthDestinationArabic", BirthDestinationArabic), ("LocationCode", LocationCode), ("DivisionCode", DivisionCode), ("DepartmentCode", DepartmentCode), ("SectionCode", SectionCode),
                ("PositionCode", PositionCode), ("LevelCode", LevelCode), ("LokerNumber", LokerNumber), ("IDTypeCode", IDTypeCode), ("IdIssueFrom", IdIssueFrom), ("IdIssueFromArabic", IdIssueFromArabic),
                ("IdNumber", IdNumber), ("IDpolice_station", IDpolice_station), ("IdCityCode", IdCityCode), ("IdIssueDate", IdIssueDate), ("IdExpireDate", IdExpireDate), ("Blood", Blood),
                ("Children_Number", Children_Number), ("ContractCode", ContractCode), ("HiringDate", HiringDate), ("ContractDate", ContractDate), ("ContractExpireDate", ContractExpireDate), ("ProbationDate", ProbationDate),
                ("ExperienceDate", ExperienceDate), ("NextWageReviewDate", NextWageReviewDate), ("LastWage", LastWage), ("ChainDate", ChainDate), ("InsuranceCode", InsuranceCode), ("InsuranceNumber", InsuranceNumber),
                ("ReligionCode", ReligionCode), ("NationalityCode", NationalityCode), ("TotalSalary", TotalSalary), ("MaritalCode", MaritalCode), ("RestaurantCode", RestaurantCode), ("GeneralTypeCode", GeneralTypeCode),
                ("CurrencyCode", CurrencyCode), ("TempValue", TempValue), ("SickOld", SickOld), ("New", New), ("ResignationCode", ResignationCode), ("ResignationDate", ResignationDate),
                ("Hirable", Hirable), ("ResignationComment", ResignationComment), ("BankCode", BankCode), ("BankAccountNumber", BankAccountNumber), ("MedicalId", MedicalId), ("Active", Active),
                ("GuestCode", GuestCode), ("CityCode", CityCode), ("EngFullAddress", EngFullAddress), ("ArabicFullAddress", ArabicFullAddress), ("OldFullAddress", OldFullAddress), ("Area", Area),
                ("Police_Station", Police_Station), ("EngArea", EngArea), ("EngPolice_Station", EngPolice_Station), ("Minimum12", Minimum12), ("FixedServeCharge", FixedServeCharge), ("MotherName", MotherName),
                ("Telephone", Telephone), ("Mobile", Mobile), ("EMail", EMail), ("CurrPercent", CurrPercent), ("Hidden", Hidden), ("Transfer", Transfer),
                ("VacationCalcCode", VacationCalcCode), ("DayRate", DayRate), ("WorkHoures", WorkHoures), ("AccountCode", AccountCode), ("CostCenter", CostCenter), ("AccountHours", AccountHours),
                ("OldSalary", OldSalary), ("RoomNumber", RoomNumber), ("RetestMedical", RetestMedical), ("Liveinsurance", Liveinsurance), ("BasicSalary", BasicSalary), ("AutoGrossUpTo", AutoGrossUpTo),
                ("ServiceFixedFactor", ServiceFixedFactor), ("Cola", Cola), ("Otherallowance", Otherallowance), ("StopPayment", StopPayment), ("NotApplicableToHolidayAllowance", NotApplicableToHolidayAllowance), ("TaskForce", TaskForce),
                ("ExSalary", ExSalary), ("Security", Security), ("ColleagueBox", ColleagueBox), ("StopSalaryReason", StopSalaryReason), ("NotApplicableToTransportationAllowance", NotApplicableToTransportationAllowance), ("StopSalary", StopSalary),
                ("ResignationPostingDate", ResignationPostingDate), ("NoTaxAbsolution", NoTaxAbsolution), ("NoTaxes", NoTaxes), ("OutofattendanceMachine", OutofattendanceMachine), ("NoGrossForTaxes", NoGrossForTaxes), ("StopServiceCharge", StopServiceCharge),
                ("NoGrossForinsurance", NoGrossForinsurance), ("TaxsForNotResident", TaxsForNotResident), ("PensionCode", PensionCode), ("GrossUpCode", GrossUpCode), ("StopPaymentThisMonthOnly", StopPaymentThisMonthOnly), ("SpecialID", SpecialID),
                ("TimeRuleCode", TimeRuleCode), ("EmployeeType", EmployeeType), ("BirthDateHijri", BirthDateHijri), ("ContractDateHijri", ContractDateHijri), ("ContractExpireDateHijri", ContractExpireDateHijri), ("HiringDateHijri", HiringDateHijri),
                ("ProbationDateHijri", ProbationDateHijri), ("ExperienceDateHijri", ExperienceDateHijri), ("LastWageHijri", LastWageHijri), ("InsureDateHijri", InsureDateHijri), ("ResignationDateHijri", ResignationDateHijri), ("ResignationPostingDateHijri", ResignationPostingDateHijri),
                ("TaxTypeCode", TaxTypeCode), ("HRStatusCode", HRStatusCode), ("PayStatusCode", PayStatusCode), ("KeepHimActiveForOneMonth", KeepHimActiveForOneMonth), ("PostingRecordDate", PostingRecordDate), ("LastMyoffsetBoll", LastMyoffsetBoll),
                ("EmployeeGradeCode", EmployeeGradeCode), ("ProjectCode", ProjectCode)
                );
        }

        private int UpdateEmployee(int originalEmployeeCode, params (string Column, object Value)[] values)
        {
            using (var command = new SqlCommand("UPDATE [dbo].[Employees] SET " + string.Join(", ", values.Select(v => "[" + v.Column + "] = @" + v.Column)) + " WHERE [EmployeeCode] = @Original_EmployeeCode", Connection))
            {
                foreach (var value in values)
                    command.Parameters.AddWithValue("@" + value.Column, value.Value ?? DBNull.Value);
                command.Parameters.AddWithValue("@Original_EmployeeCode", originalEmployeeCode);
                var previousState = command.Connection.State;
                if ((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)
                    command.Connection.Open();
                try
                {
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    if (previousState == ConnectionState.Closed)
                        command.Connection.Close();
                }
            }
        }
    }
}
