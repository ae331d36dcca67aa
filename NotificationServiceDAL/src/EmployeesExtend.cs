/*
 * Holds one record of extended employee data for Entity Framework. The class has only
 * auto-properties, with no constructor and no logic, and NotificationEntities exposes it as its
 * EmployeesExtend set, so queries through that context create and fill instances and SaveChanges
 * writes them back. Almost every property is a string or a Nullable type, so a missing column
 * value arrives as null rather than as a default. Because the class is partial, members can be
 * added in another declaration of it without editing this one.
 */
namespace NotificationServiceDAL
{
    using System;
    
    public partial class EmployeesExtend
    {
        /// <summary>
        /// EmployeeExtendCode is a plain int, so unlike the nullable members it always holds a
        /// value, and a newly constructed instance has 0 until it is set.
        /// </summary>
        public int EmployeeExtendCode { get; set; }
        /// <summary>
        /// TrainingCategoryCode is short?, so it holds -32768 to 32767 or null; an int code of
        /// 40000 cast to short in an unchecked context becomes -25536.
        /// </summary>
        public Nullable<short> TrainingCategoryCode { get; set; }
        /// <summary>
        /// Numbered pairs such as LifeInsurance1 and LifeInsurance2, CompanyPercent and
        /// CompanyPercent2, and ManagerCode and ManagerCode2 are separate columns; nothing here
        /// ties one to the other, so each one must be set on its own.
        /// </summary>
        public Nullable<int> LifeInsurance1 { get; set; }
        public Nullable<int> LifeInsurance2 { get; set; }
        public string BankAcc2 { get; set; }
        public string HousingRoom { get; set; }
        /// <summary>
        /// LastIncreaseDate and the two LastIncreaseOld amounts are independent nullable values;
        /// setting the date does not fill the amounts, so a reader has to check each one for null.
        /// </summary>
        public Nullable<System.DateTime> LastIncreaseDate { get; set; }
        public Nullable<double> LastIncreaseOldBasicSalary { get; set; }
        public Nullable<double> LastIncreaseOldTotalSalary { get; set; }
        public string LastOldPosition { get; set; }
        public string CardNumber { get; set; }
        public string IssuePlace { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> ExpireDate { get; set; }
        public Nullable<System.DateTime> ReCheckDate { get; set; }
        /// <summary>
        /// Nullable bool flags have three states: testing with == true treats null as false, while
        /// reading .Value on a null flag throws InvalidOperationException, so code that consumes
        /// these flags has to choose one of those behaviours.
        /// </summary>
        public Nullable<bool> OutofBusSystem { get; set; }
        public Nullable<int> TimeScheduleTypeCode { get; set; }
        public Nullable<bool> TempBit { get; set; }
        public string UserID { get; set; }
        public string LearnerID { get; set; }
        /// <summary>
        /// The three ProbationAlarm flags are independent, and the class keeps no order among them,
        /// so alarm 3 can be true while alarm 1 is still null.
        /// </summary>
        public Nullable<bool> ProbationAlarm1 { get; set; }
        public Nullable<bool> ProbationAlarm2 { get; set; }
        public Nullable<bool> ProbationAlarm3 { get; set; }
        public string Comment { get; set; }
        public Nullable<bool> CostAllocationByDays { get; set; }
        /// <summary>
        /// The CompanyPercent values are int?, so only whole numbers fit; a share of 12.5 cannot be
        /// stored without rounding.
        /// </summary>
        public Nullable<int> CompanyPercent { get; set; }
        public Nullable<int> CompanyPercent2 { get; set; }
        public string SpecialBankData { get; set; }
        public Nullable<double> StandardNet { get; set; }
        public Nullable<int> ManagerCode { get; set; }
        public string ResidenceNumber { get; set; }
        public string ResidenceJob { get; set; }
        public string ResidenceSource { get; set; }
        public Nullable<System.DateTime> ResidenceIssueDate { get; set; }
        public Nullable<System.DateTime> ResidenceExpireDate { get; set; }
        public string PassportNumber { get; set; }
        public Nullable<System.DateTime> PassportIssueDate { get; set; }
        public Nullable<System.DateTime> PassportExpireDate { get; set; }
        public Nullable<double> StandardTaxes { get; set; }
        public string DefaultShiftCode { get; set; }
        public string HousingBuilding { get; set; }
        public Nullable<double> HousingAmount { get; set; }
        public Nullable<System.DateTime> HousingDate { get; set; }
        public Nullable<System.DateTime> ExpireBankCard { get; set; }
        public Nullable<System.DateTime> TimeStartDate { get; set; }
        public Nullable<int> OleExtraCode { get; set; }
        /// <summary>
        /// Each Hijri property is a string kept apart from the DateTime beside it, such as
        /// ResidenceIssueDateHijri next to ResidenceIssueDate; no code here converts between them
        /// or keeps them in step, so changing one leaves the other as it was.
        /// </summary>
        public string ResidenceIssueDateHijri { get; set; }
        public string ResidenceExpireDateHijri { get; set; }
        public string PassportIssueDateHijri { get; set; }
        public string PassportExpireDateHijri { get; set; }
        public string IdIssueDateHijri { get; set; }
        public string IdExpireDateHijri { get; set; }
        public string NextWageReviewDateHijri { get; set; }
        public string ChainDateHijri { get; set; }
        public Nullable<int> ResidenceCode { get; set; }
        public string PassportSource { get; set; }
        public Nullable<int> SponsorCode { get; set; }
        public Nullable<double> AirTicketCount { get; set; }
        public string HealthInsuranceTypeCode { get; set; }
        public Nullable<double> AccruedBonus { get; set; }
        public Nullable<double> AccruedAirTicketsPerMonth { get; set; }
        public Nullable<bool> AllowManualWorkingAndExtraHours { get; set; }
        public Nullable<bool> NotSubjectToChangeTheLackOfTimeToabsence { get; set; }
        public Nullable<bool> OutOfAttendanceSystem { get; set; }
        public Nullable<bool> OutOfHeadCount { get; set; }
        public Nullable<int> NumberInTimeMachine { get; set; }
        public string ExtensionNumber { get; set; }
        public string EMail2 { get; set; }
        /// <summary>
        /// AcceptResignationDate is typed int?, not DateTime, so a DateTime value cannot be
        /// assigned to it directly.
        /// </summary>
        public Nullable<int> AcceptResignationDate { get; set; }
        public Nullable<bool> FireTeam { get; set; }
        public Nullable<bool> NotApplicableToTerminalAward { get; set; }
        public string EntryNumber { get; set; }
        public string EntryPort { get; set; }
        public Nullable<System.DateTime> EntryDate { get; set; }
        public string EntryDateHijri { get; set; }
        public string IssueDateHijri { get; set; }
        public string ExpireDateHijri { get; set; }
        public Nullable<System.DateTime> StartDateOfIndemnity { get; set; }
        public string StartDateOfIndemnityHijri { get; set; }
        public Nullable<System.DateTime> LastStartDate { get; set; }
        public string LastStartDateHijri { get; set; }
        public Nullable<int> BankAccountTypeCode { get; set; }
        public Nullable<bool> HoldAsCash { get; set; }
        public string POBox { get; set; }
        public string PostalCode { get; set; }
        public string VisaNumber { get; set; }
        public Nullable<double> SpecialLateMinutes { get; set; }
        public Nullable<int> SalaryPayWayCode { get; set; }
        public Nullable<System.DateTime> EmployeeAddDate { get; set; }
        public string HousingDateHijri { get; set; }
        public Nullable<int> TimeRecordTypeCode { get; set; }
        public Nullable<int> PassportPlaceCode { get; set; }
        public string PassportSourceArabic { get; set; }
        public Nullable<double> StandardNetWithAllowances { get; set; }
        public Nullable<int> TimeMachinesGroupCode { get; set; }
        public Nullable<bool> NotApplicableToMinimumIncome { get; set; }
        public Nullable<double> SpecifiedTransportationAmount { get; set; }
        public Nullable<int> ManagerCode2 { get; set; }
        public Nullable<bool> OutOfTimePenaltiesActions { get; set; }
        public Nullable<int> ContractTypeCode { get; set; }
        public Nullable<bool> PendingTerminalAward { get; set; }
        public Nullable<bool> PendingVacationAccrual { get; set; }
        public Nullable<bool> PendingAirTicket { get; set; }
        public Nullable<System.DateTime> MDT { get; set; }
        public Nullable<int> TravelPermitTypeCode { get; set; }
        /// <summary>
        /// TempResignationDateUse, TempResignationDate and its Hijri text are three separate
        /// nullable values; the flag neither clears nor requires the date, so each one is read and
        /// written on its own.
        /// </summary>
        public Nullable<bool> TempResignationDateUse { get; set; }
        public Nullable<System.DateTime> TempResignationDate { get; set; }
        public string TempResignationDateHijri { get; set; }
        public Nullable<double> UpServiceChargeSalary { get; set; }
        public Nullable<int> MedicalCareGroupCode { get; set; }
        public Nullable<bool> HeHasNoRightToReceiveTheSalaryReceipt { get; set; }
        public Nullable<int> AllocationGroupCode { get; set; }
        public Nullable<bool> NotApplicableToSavedVacationsAccrual { get; set; }
        public Nullable<double> VacationDeductionSpecialRate { get; set; }
        public string PassportPlace { get; set; }
        public Nullable<System.DateTime> ResidenceCardExpireDate { get; set; }
        public string ResidenceCardExpireDateHijri { get; set; }
        public Nullable<int> CustomerGroupCode { get; set; }
        public Nullable<int> CarGroupCode { get; set; }
    }
}
