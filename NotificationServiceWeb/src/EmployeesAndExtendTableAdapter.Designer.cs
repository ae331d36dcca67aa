namespace NotificationServiceWeb.Reports.reportsDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class EmployeesAndExtendTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlTransaction _transaction;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public EmployeesAndExtendTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        internal global::System.Data.SqlClient.SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "EmployeesAndExtend";
            tableMapping.ColumnMappings.Add("EmployeeCode", "EmployeeCode");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("Arabic_Name", "Arabic_Name");
            tableMapping.ColumnMappings.Add("Sex", "Sex");
            tableMapping.ColumnMappings.Add("BirthDate", "BirthDate");
            tableMapping.ColumnMappings.Add("BirthCityCode", "BirthCityCode");
            tableMapping.ColumnMappings.Add("BirthDestination", "BirthDestination");
            tableMapping.ColumnMappings.Add("BirthDestinationArabic", "BirthDestinationArabic");
            tableMapping.ColumnMappings.Add("LocationCode", "LocationCode");
            tableMapping.ColumnMappings.Add("DivisionCode", "DivisionCode");
            tableMapping.ColumnMappings.Add("DepartmentCode", "DepartmentCode");
            tableMapping.ColumnMappings.Add("SectionCode", "SectionCode");
            tableMapping.ColumnMappings.Add("PositionCode", "PositionCode");
            tableMapping.ColumnMappings.Add("LevelCode", "LevelCode");
            tableMapping.ColumnMappings.Add("LokerNumber", "LokerNumber");
            tableMapping.ColumnMappings.Add("IDTypeCode", "IDTypeCode");
            tableMapping.ColumnMappings.Add("IdIssueFrom", "IdIssueFrom");
            tableMapping.ColumnMappings.Add("IdIssueFromArabic", "IdIssueFromArabic");
            tableMapping.ColumnMappings.Add("IdNumber", "IdNumber");
            tableMapping.ColumnMappings.Add("IDpolice_station", "IDpolice_station");
            tableMapping.ColumnMappings.Add("IdCityCode", "IdCityCode");
            tableMapping.ColumnMappings.Add("IdIssueDate", "IdIssueDate");
            tableMapping.ColumnMappings.Add("IdExpireDate", "IdExpireDate");
            tableMapping.ColumnMappings.Add("Blood", "Blood");
            tableMapping.ColumnMappings.Add("Children_Number", "Children_Number");
            tableMapping.ColumnMappings.Add("ContractCode", "ContractCode");
            tableMapping.ColumnMappings.Add("HiringDate", "HiringDate");
            tableMapping.ColumnMappings.Add("ContractDate", "ContractDate");
            tableMapping.ColumnMappings.Add("ContractExpireDate", "ContractExpireDate");
            tableMapping.ColumnMappings.Add("ProbationDate", "ProbationDate");
            tableMapping.ColumnMappings.Add("ExperienceDate", "ExperienceDate");
            tableMapping.ColumnMappings.Add("NextWageReviewDate", "NextWageReviewDate");
            tableMapping.ColumnMappings.Add("LastWage", "LastWage");
            tableMapping.ColumnMappings.Add("ChainDate", "ChainDate");
            tableMapping.ColumnMappings.Add("InsuranceCode", "InsuranceCode");
            tableMapping.ColumnMappings.Add("InsuranceNumber", "InsuranceNumber");
            tableMapping.ColumnMappings.Add("ReligionCode", "ReligionCode");
            tableMapping.ColumnMappings.Add("NationalityCode", "NationalityCode");
            tableMapping.ColumnMappings.Add("TotalSalary", "TotalSalary");
            tableMapping.ColumnMappings.Add("MaritalCode", "MaritalCode");
            tableMapping.ColumnMappings.Add("RestaurantCode", "RestaurantCode");
            tableMapping.ColumnMappings.Add("GeneralTypeCode", "GeneralTypeCode");
            tableMapping.ColumnMappings.Add("CurrencyCode", "CurrencyCode");
            tableMapping.ColumnMappings.Add("TempValue", "TempValue");
            tableMapping.ColumnMappings.Add("SickOld", "SickOld");
            tableMapping.ColumnMappings.Add("New", "New");
            tableMapping.ColumnMappings.Add("ResignationCode", "ResignationCode");
            tableMapping.ColumnMappings.Add("ResignationDate", "ResignationDate");
            tableMapping.ColumnMappings.Add("Hirable", "Hirable");
            tableMapping.ColumnMappings.Add("ResignationComment", "ResignationComment");
            tableMapping.ColumnMappings.Add("BankCode", "BankCode");
            tableMapping.ColumnMappings.Add("BankAccountNumber", "BankAccountNumber");
            tableMapping.ColumnMappings.Add("MedicalId", "MedicalId");
            tableMapping.ColumnMappings.Add("Active", "Active");
            tableMapping.ColumnMappings.Add("GuestCode", "GuestCode");
            tableMapping.ColumnMappings.Add("CityCode", "CityCode");
            tableMapping.ColumnMappings.Add("EngFullAddress", "EngFullAddress");
            tableMapping.ColumnMappings.Add("ArabicFullAddress", "ArabicFullAddress");
            tableMapping.ColumnMappings.Add("OldFullAddress", "OldFullAddress");
            tableMapping.ColumnMappings.Add("Area", "Area");
            tableMapping.ColumnMappings.Add("Police_Station", "Police_Station");
            tableMapping.ColumnMappings.Add("EngArea", "EngArea");
            tableMapping.ColumnMappings.Add("EngPolice_Station", "EngPolice_Station");
            tableMapping.ColumnMappings.Add("Minimum12", "Minimum12");
            tableMapping.ColumnMappings.Add("FixedServeCharge", "FixedServeCharge");
            tableMapping.ColumnMappings.Add("MotherName", "MotherName");
            tableMapping.ColumnMappings.Add("Telephone", "Telephone");
            tableMapping.ColumnMappings.Add("Mobile", "Mobile");
            tableMapping.ColumnMappings.Add("EMail", "EMail");
            tableMapping.ColumnMappings.Add("CurrPercent", "CurrPercent");
            tableMapping.ColumnMappings.Add("Hidden", "Hidden");
            tableMapping.ColumnMappings.Add("Transfer", "Transfer");
            tableMapping.ColumnMappings.Add("VacationCalcCode", "VacationCalcCode");
            tableMapping.ColumnMappings.Add("DayRate", "DayRate");
            tableMapping.ColumnMappings.Add("WorkHoures", "WorkHoures");
            tableMapping.ColumnMappings.Add("AccountCode", "AccountCode");
            tableMapping.ColumnMappings.Add("CostCenter", "CostCenter");
            tableMapping.ColumnMappings.Add("AccountHours", "AccountHours");
            tableMapping.ColumnMappings.Add("OldSalary", "OldSalary");
            tableMapping.ColumnMappings.Add("RoomNumber", "RoomNumber");
            tableMapping.ColumnMappings.Add("RetestMedical", "RetestMedical");
            tableMapping.ColumnMappings.Add("Liveinsurance", "Liveinsurance");
            tableMapping.ColumnMappings.Add("BasicSalary", "BasicSalary");
            tableMapping.ColumnMappings.Add("AutoGrossUpTo", "AutoGrossUpTo");
            tableMapping.ColumnMappings.Add("ServiceFixedFactor", "ServiceFixedFactor");
            tableMapping.ColumnMappings.Add("Cola", "Cola");
            tableMapping.ColumnMappings.Add("Otherallowance", "Otherallowance");
            tableMapping.ColumnMappings.Add("StopPayment", "StopPayment");
            tableMapping.ColumnMappings.Add("NotApplicableToHolidayAllowance", "NotApplicableToHolidayAllowance");
            tableMapping.ColumnMappings.Add("TaskForce", "TaskForce");
            tableMapping.ColumnMappings.Add("ExSalary", "ExSalary");
            tableMapping.ColumnMappings.Add("Security", "Security");
            tableMapping.ColumnMappings.Add("ColleagueBox", "ColleagueBox");
            tableMapping.ColumnMappings.Add("StopSalaryReason", "StopSalaryReason");
            tableMapping.ColumnMappings.Add("NotApplicableToTransportationAllowance", "NotApplicableToTransportationAllowance");
            tableMapping.ColumnMappings.Add("StopSalary", "StopSalary");
            tableMapping.ColumnMappings.Add("ResignationPostingDate", "ResignationPostingDate");
            tableMapping.ColumnMappings.Add("NoTaxAbsolution", "NoTaxAbsolution");
            tableMapping.ColumnMappings.Add("NoTaxes", "NoTaxes");
            tableMapping.ColumnMappings.Add("OutofattendanceMachine", "OutofattendanceMachine");
            tableMapping.ColumnMappings.Add("NoGrossForTaxes", "NoGrossForTaxes");
            tableMapping.ColumnMappings.Add("StopServiceCharge", "StopServiceCharge");
            tableMapping.ColumnMappings.Add("NoGrossForinsurance", "NoGrossForinsurance");
            tableMapping.ColumnMappings.Add("TaxsForNotResident", "TaxsForNotResident");
            tableMapping.ColumnMappings.Add("PensionCode", "PensionCode");
            tableMapping.ColumnMappings.Add("GrossUpCode", "GrossUpCode");
            tableMapping.ColumnMappings.Add("StopPaymentThisMonthOnly", "StopPaymentThisMonthOnly");
            tableMapping.ColumnMappings.Add("SpecialID", "SpecialID");
            tableMapping.ColumnMappings.Add("TimeRuleCode", "TimeRuleCode");
            tableMapping.ColumnMappings.Add("EmployeeType", "EmployeeType");
            tableMapping.ColumnMappings.Add("BirthDateHijri", "BirthDateHijri");
            tableMapping.ColumnMappings.Add("ContractDateHijri", "ContractDateHijri");
            tableMapping.ColumnMappings.Add("ContractExpireDateHijri", "ContractExpireDateHijri");
            tableMapping.ColumnMappings.Add("HiringDateHijri", "HiringDateHijri");
            tableMapping.ColumnMappings.Add("ProbationDateHijri", "ProbationDateHijri");
            tableMapping.ColumnMappings.Add("ExperienceDateHijri", "ExperienceDateHijri");
            tableMapping.ColumnMappings.Add("LastWageHijri", "LastWageHijri");
            tableMapping.ColumnMappings.Add("InsureDateHijri", "InsureDateHijri");
            tableMapping.ColumnMappings.Add("ResignationDateHijri", "ResignationDateHijri");
            tableMapping.ColumnMappings.Add("ResignationPostingDateHijri", "ResignationPostingDateHijri");
            tableMapping.ColumnMappings.Add("TaxTypeCode", "TaxTypeCode");
            tableMapping.ColumnMappings.Add("HRStatusCode", "HRStatusCode");
            tableMapping.ColumnMappings.Add("PayStatusCode", "PayStatusCode");
            tableMapping.ColumnMappings.Add("KeepHimActiveForOneMonth", "KeepHimActiveForOneMonth");
            tableMapping.ColumnMappings.Add("PostingRecordDate", "PostingRecordDate");
            tableMapping.ColumnMappings.Add("LastMyoffsetBoll", "LastMyoffsetBoll");
            tableMapping.ColumnMappings.Add("EmployeeGradeCode", "EmployeeGradeCode");
            tableMapping.ColumnMappings.Add("ProjectCode", "ProjectCode");
            tableMapping.ColumnMappings.Add("EmployeeExtendCode", "EmployeeExtendCode");
            tableMapping.ColumnMappings.Add("TrainingCategoryCode", "TrainingCategoryCode");
            tableMapping.ColumnMappings.Add("LifeInsurance1", "LifeInsurance1");
            tableMapping.ColumnMappings.Add("LifeInsurance2", "LifeInsurance2");
            tableMapping.ColumnMappings.Add("SalaryWords", "SalaryWords");
            tableMapping.ColumnMappings.Add("SalaryWordsArabic", "SalaryWordsArabic");
            tableMapping.ColumnMappings.Add("BankAcc2", "BankAcc2");
            tableMapping.ColumnMappings.Add("HousingRoom", "HousingRoom");
            tableMapping.ColumnMappings.Add("LastIncreaseDate", "LastIncreaseDate");
            tableMapping.ColumnMappings.Add("LastIncreaseOldBasicSalary", "LastIncreaseOldBasicSalary");
            tableMapping.ColumnMappings.Add("LastIncreaseOldTotalSalary", "LastIncreaseOldTotalSalary");
            tableMapping.ColumnMappings.Add("LastOldPosition", "LastOldPosition");
            tableMapping.ColumnMappings.Add("CardNumber", "CardNumber");
            tableMapping.ColumnMappings.Add("IssuePlace", "IssuePlace");
            tableMapping.ColumnMappings.Add("IssueDate", "IssueDate");
            tableMapping.ColumnMappings.Add("ExpireDate", "ExpireDate");
            tableMapping.ColumnMappings.Add("ReCheckDate", "ReCheckDate");
            tableMapping.ColumnMappings.Add("OutofBusSystem", "OutofBusSystem");
            tableMapping.ColumnMappings.Add("TimeScheduleTypeCode", "TimeScheduleTypeCode");
            tableMapping.ColumnMappings.Add("TempBit", "TempBit");
            tableMapping.ColumnMappings.Add("UserID", "UserID");
            tableMapping.ColumnMappings.Add("LearnerID", "LearnerID");
            tableMapping.ColumnMappings.Add("ProbationAlarm1", "ProbationAlarm1");
            tableMapping.ColumnMappings.Add("ProbationAlarm2", "ProbationAlarm2");
            tableMapping.ColumnMappings.Add("ProbationAlarm3", "ProbationAlarm3");
            tableMapping.ColumnMappings.Add("Comment", "Comment");
            tableMapping.ColumnMappings.Add("CostAllocationByDays", "CostAllocationByDays");
            tableMapping.ColumnMappings.Add("CompanyPercent", "CompanyPercent");
            tableMapping.ColumnMappings.Add("CompanyPercent2", "CompanyPercent2");
            tableMapping.ColumnMappings.Add("SpecialBankData", "SpecialBankData");
            tableMapping.ColumnMappings.Add("StandardNet", "StandardNet");
            tableMapping.ColumnMappings.Add("ManagerCode", "ManagerCode");
            tableMapping.ColumnMappings.Add("HandicappedNumber", "HandicappedNumber");
            tableMapping.ColumnMappings.Add("HandicappedDescription", "HandicappedDescription");
            tableMapping.ColumnMappings.Add("PreviousFlexibleMinutes", "PreviousFlexibleMinutes");
            tableMapping.ColumnMappings.Add("SalaryWordsBasicOnly", "SalaryWordsBasicOnly");
            tableMapping.ColumnMappings.Add("SalaryWordsArabicBasicOnly", "SalaryWordsArabicBasicOnly");
            tableMapping.ColumnMappings.Add("ResidenceNumber", "ResidenceNumber");
            tableMapping.ColumnMappings.Add("ResidenceJob", "ResidenceJob");
            tableMapping.ColumnMappings.Add("ResidenceSource", "ResidenceSource");
            tableMapping.ColumnMappings.Add("ResidenceIssueDate", "ResidenceIssueDate");
            tableMapping.ColumnMappings.Add("ResidenceExpireDate", "ResidenceExpireDate");
            tableMapping.ColumnMappings.Add("PassportNumber", "PassportNumber");
            tableMapping.ColumnMappings.Add("PassportIssueDate", "PassportIssueDate");
            tableMapping.ColumnMappings.Add("PassportExpireDate", "PassportExpireDate");
            tableMapping.ColumnMappings.Add("StandardTaxes", "StandardTaxes");
            tableMapping.ColumnMappings.Add("DefaultShiftCode", "DefaultShiftCode");
            tableMapping.ColumnMappings.Add("HousingBuilding", "HousingBuilding");
            tableMapping.ColumnMappings.Add("HousingAmount", "HousingAmount");
            tableMapping.ColumnMappings.Add("HousingDate", "HousingDate");
            tableMapping.ColumnMappings.Add("ExpireBankCard", "ExpireBankCard");
            tableMapping.ColumnMappings.Add("TimeStartDate", "TimeStartDate");
            tableMapping.ColumnMappings.Add("OleExtraCode", "OleExtraCode");
            tableMapping.ColumnMappings.Add("ResidenceIssueDateHijri", "ResidenceIssueDateHijri");
            tableMapping.ColumnMappings.Add("ResidenceExpireDateHijri", "ResidenceExpireDateHijri");
            tableMapping.ColumnMappings.Add("PassportIssueDateHijri", "PassportIssueDateHijri");
            tableMapping.ColumnMappings.Add("PassportExpireDateHijri", "PassportExpireDateHijri");
            tableMapping.ColumnMappings.Add("IdIssueDateHijri", "IdIssueDateHijri");
            tableMapping.ColumnMappings.Add("IdExpireDateHijri", "IdExpireDateHijri");
            tableMapping.ColumnMappings.Add("NextWageReviewDateHijri", "NextWageReviewDateHijri");
            tableMapping.ColumnMappings.Add("ChainDateHijri", "ChainDateHijri");
            tableMapping.ColumnMappings.Add("ResidenceCode", "ResidenceCode");
            tableMapping.ColumnMappings.Add("PassportSource", "PassportSource");
            tableMapping.ColumnMappings.Add("SponsorCode", "SponsorCode");
            tableMapping.ColumnMappings.Add("AirTicketCount", "AirTicketCount");
            tableMapping.ColumnMappings.Add("HealthInsuranceTypeCode", "HealthInsuranceTypeCode");
            tableMapping.ColumnMappings.Add("AccruedBonus", "AccruedBonus");
            tableMapping.ColumnMappings.Add("AccruedAirTicketsPerMonth", "AccruedAirTicketsPerMonth");
            tableMapping.ColumnMappings.Add("AllowManualWorkingAndExtraHours", "AllowManualWorkingAndExtraHours");
            tableMapping.ColumnMappings.Add("NotSubjectToChangeTheLackOfTimeToabsence", "NotSubjectToChangeTheLackOfTimeToabsence");
            tableMapping.ColumnMappings.Add("OutOfAttendanceSystem", "OutOfAttendanceSystem");
            tableMapping.ColumnMappings.Add("OutOfHeadCount", "OutOfHeadCount");
            tableMapping.ColumnMappings.Add("NumberInTimeMachine", "NumberInTimeMachine");
            tableMapping.ColumnMappings.Add("ExtensionNumber", "ExtensionNumber");
            tableMapping.ColumnMappings.Add("EMail2", "EMail2");
            tableMapping.ColumnMappings.Add("AcceptResignationDate", "AcceptResignationDate");
            tableMapping.ColumnMappings.Add("FireTeam", "FireTeam");
            tableMapping.ColumnMappings.Add("NotApplicableToTerminalAward", "NotApplicableToTerminalAward");
            tableMapping.ColumnMappings.Add("EntryNumber", "EntryNumber");
            tableMapping.ColumnMappings.Add("EntryPort", "EntryPort");
            tableMapping.ColumnMappings.Add("EntryDate", "EntryDate");
            tableMapping.ColumnMappings.Add("EntryDateHijri", "EntryDateHijri");
            tableMapping.ColumnMappings.Add("IssueDateHijri", "IssueDateHijri");
            tableMapping.ColumnMappings.Add("ExpireDateHijri", "ExpireDateHijri");
            tableMapping.ColumnMappings.Add("StartDateOfIndemnity", "StartDateOfIndemnity");
            tableMapping.ColumnMappings.Add("StartDateOfIndemnityHijri", "StartDateOfIndemnityHijri");
            tableMapping.ColumnMappings.Add("LastStartDate", "LastStartDate");
            tableMapping.ColumnMappings.Add("LastStartDateHijri", "LastStartDateHijri");
            tableMapping.ColumnMappings.Add("BankAccountTypeCode", "BankAccountTypeCode");
            tableMapping.ColumnMappings.Add("HoldAsCash", "HoldAsCash");
            tableMapping.ColumnMappings.Add("POBox", "POBox");
            tableMapping.ColumnMappings.Add("PostalCode", "PostalCode");
            tableMapping.ColumnMappings.Add("VisaNumber", "VisaNumber");
            tableMapping.ColumnMappings.Add("SpecialLateMinutes", "SpecialLateMinutes");
            tableMapping.ColumnMappings.Add("SalaryPayWayCode", "SalaryPayWayCode");
            tableMapping.ColumnMappings.Add("EmployeeAddDate", "EmployeeAddDate");
            tableMapping.ColumnMappings.Add("HousingDateHijri", "HousingDateHijri");
            tableMapping.ColumnMappings.Add("PassportSourceArabic", "PassportSourceArabic");
            tableMapping.ColumnMappings.Add("TimeRecordTypeCode", "TimeRecordTypeCode");
            tableMapping.ColumnMappings.Add("PassportPlaceCode", "PassportPlaceCode");
            tableMapping.ColumnMappings.Add("StandardNetWithAllowances", "StandardNetWithAllowances");
            tableMapping.ColumnMappings.Add("TimeMachinesGroupCode", "TimeMachinesGroupCode");
            tableMapping.ColumnMappings.Add("NotApplicableToMinimumIncome", "NotApplicableToMinimumIncome");
            tableMapping.ColumnMappings.Add("SpecifiedTransportationAmount", "SpecifiedTransportationAmount");
            tableMapping.ColumnMappings.Add("ManagerCode2", "ManagerCode2");
            tableMapping.ColumnMappings.Add("OutOfTimePenaltiesActions", "OutOfTimePenaltiesActions");
            tableMapping.ColumnMappings.Add("EstablishmentCode", "EstablishmentCode");
            tableMapping.ColumnMappings.Add("FoundationCode", "FoundationCode");
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::System.Configuration.ConfigurationManager.ConnectionStrings["Payroll"].ConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT        EmployeesAndExtend.*\r\nFROM            EmployeesAndExtend";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(reportsDataSet.EmployeesAndExtendDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual reportsDataSet.EmployeesAndExtendDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            reportsDataSet.EmployeesAndExtendDataTable dataTable = new reportsDataSet.EmployeesAndExtendDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
