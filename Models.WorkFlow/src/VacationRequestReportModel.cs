namespace Models.WorkFlow
{
    using System;
    using System.Linq;

    /// <summary>
    /// This Model class is used to carry Vacation Request Report Data.
    /// </summary>
    public class VacationRequestReportModel: UserTypeModel
    {
        /// <summary>
        /// Gets or sets the ContractExpireDateAR.
        /// </summary>
        public string ContractExpireDateAR { get; set; }


        /// <summary>
        /// Gets or sets the AddDateAR.
        /// </summary>
        public string AddDateAR { get; set; }


        /// <summary>
        /// Defaults to false when nothing sets it, so a report built without touching this flag
        /// reads it as not valid. The name starts with a lowercase letter, unlike most properties
        /// here; anything that binds fields by property name must use this exact casing.
        /// </summary>
        public bool isVacationCollectCodeValid { get; set; }


        /// <summary>
        /// Gets or sets the SectionAR.
        /// </summary>
        public string SectionAR { get; set; }



        /// <summary>
        /// Gets or sets the CitiyAR.
        /// </summary>
        public string CitiyAR { get; set; }

        /// <summary>
        /// Gets or sets the Location En.
        /// </summary>
        public string locationEn { get; set; }
        /// <summary>
        /// Gets or sets the Location Ar.
        /// </summary>
        public string locationAr { get; set; }


        /// <summary>
        /// Gets or sets the employees ID.
        /// </summary>
        public int EmployeeId { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeName Arabic.
        /// </summary>
        public string EmployeeNameAR { get; set; }

        /// <summary>
        /// Gets or sets the EmpolyeeName English.
        /// </summary>
        public string EmployeeNameEN { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the AddByName.
        /// </summary>
        public string AddByName { get; set; }

        /// <summary>
        /// Gets or sets the AddDate.
        /// </summary>
        public System.DateTime AddDate { get; set; }

        /// <summary>
        /// Gets or sets the HiringDate.
        /// </summary>
        public Nullable<System.DateTime> HiringDate { get; set; }

        /// <summary>
        /// Gets or sets the ContractExpireDate.
        /// </summary>
        public Nullable<System.DateTime> ContractExpireDate { get; set; }


        /// <summary>
        /// Gets or sets the department.
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Gets or sets the vacation Type Name.
        /// </summary>
        public string VacationTypeName { get; set; }

        /// <summary>
        /// Gets or sets the days count.
        /// </summary>
        public double DaysCount { get; set; }

        /// <summary>
        /// Gets or sets the vacationFromDate.
        /// </summary>
        public System.DateTime VacationFromDate { get; set; }

        /// <summary>
        /// Gets or sets the vacationToDate.
        /// </summary>
        public System.DateTime VacationToDate { get; set; }

        /// <summary>
        /// Gets or sets the returnDate.
        /// </summary>
        public string ReturnDate { get; set; }

        /// <summary>
        /// Gets or sets the arabicFullAddress.
        /// </summary>
        public string ArabicFullAddress { get; set; }

        /// <summary>
        /// Gets or sets the replacement employee name.
        /// </summary>
        public string ReplacementEmployeeAR { get; set; }

        /// <summary>
        /// Gets or sets the replacement employee EN name.
        /// </summary>
        public string ReplacementEmployeeEN { get; set; }

        /// <summary>
        /// Gets or sets the ReplacementEmployee Code.
        /// </summary>
        public Nullable<int> ReplacementEmployeeCode { get; set; }


        /// <summary>
        /// Gets or sets the vacation type ID.
        /// </summary>
        public byte VacationTypeId { get; set; }


        /// <summary>
        /// Gets or sets the AddDate Hijri.
        /// </summary>
        public string AddDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the FromDate Hijri.
        /// </summary>
        public string FromDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the ToDate Hijri.
        /// </summary>
        public string ToDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the balance.
        /// </summary>
        public double Balance { get; set; }

        /// <summary>
        /// Gets or sets the BalanceAfter.
        /// </summary>
        public double BalanceAfter { get; set; }

        /// <summary>
        /// Gets or sets the FromDate.
        /// </summary>
        public string FromDate { get; set; }

        /// <summary>
        /// Gets or sets the ToDate.
        /// </summary>
        public string ToDate { get; set; }

        /// <summary>
        /// Gets or sets the HiringDate.
        /// </summary>
        public string HiringDateStr { get; set; }


        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        public byte[] ImageLogo { get; set; }
        
        /// <summary>
        /// Gets or sets the employee mobile.
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// Gets or sets the department AR.
        /// </summary>
        public string DepartmentAR { get; set; }

        /// <summary>
        /// Gets or sets the position AR.
        /// </summary>
        public string PositionAR { get; set; }
        /// <summary>
        /// Gets or sets the from date ar.
        /// </summary>
        public string FromDateAR { get; set; }
        /// <summary>
        /// Gets or sets the ToDateAR.
        /// </summary>
        public string ToDateAR { get; set; }

        /// <summary>
        /// Gets or sets the ReturnDateAR.
        /// </summary>
        public string ReturnDateAR { get; set; }
        
        /// <summary>
        /// Gets or sets the HiringDateStrAR.
        /// </summary>
        public string HiringDateStrAR { get; set; }
		/// <summary>
		/// Gets or sets the MissionPlace.
		/// </summary>
		public string MissionPlace { get; set; }

        /// <summary>
        /// Gets or sets the Address.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the BalanceBefore.
        /// </summary>
        public double BalanceBefore { get; set; }

        /// <summary>
        /// Gets or sets the image state.
        /// </summary>
        public byte[] ImageState { get; set; }

        /// <summary>
        /// Gets or sets the Vacation Request Canceled.
        /// </summary>
        public Nullable<bool> Canceled { get; set; }

        /// <summary>
        /// Gets or sets the Company En.
        /// </summary>
        public string CompanyEn { get; set; }

        /// <summary>
        /// Gets or sets the Company Ar.
        /// </summary>
        public string CompanyAr { get; set; }

        /// <summary>
        /// Gets or sets the HR Signature.
        /// </summary>
        public byte[] Sig1 { get; set; }

        /// <summary>
        /// Gets or sets the Branch MAnager Signature.
        /// </summary>
        public byte[] Sig2 { get; set; }

        /// <summary>
        /// Gets or sets the Hr Manager Signature.
        /// </summary>
        public byte[] Sig3 { get; set; }

        /// <summary>
        /// Gets or sets the account Signature.
        /// </summary>
        public byte[] Sig4 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager for trade Signature.
        /// </summary>
        public byte[] Sig5 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager Signature.
        /// </summary>
        public byte[] Sig6 { get; set; }

        /// <summary>
        /// Gets or sets the Employee Signature.
        /// </summary>
        public byte[] Sig7 { get; set; }

        /// <summary>
        /// Gets or sets the HR Signature Date.
        /// </summary>
        public Nullable<System.DateTime> SigDate1 { get; set; }

        /// <summary>
        /// Gets or sets the Branch MAnager Signature Date.
        /// </summary>
        public Nullable<System.DateTime> SigDate2 { get; set; }

        /// <summary>
        /// Gets or sets the Hr Manager Signature Date.
        /// </summary>
        public Nullable<System.DateTime> SigDate3 { get; set; }

        /// <summary>
        /// Gets or sets the account Signature Date.
        /// </summary>
        public Nullable<System.DateTime> SigDate4 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager for trade Signature Date.
        /// </summary>
        public Nullable<System.DateTime> SigDate5 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager Signature Date.
        /// </summary>
        public Nullable<System.DateTime> SigDate6 { get; set; }

        /// <summary>
        /// Gets or sets the Employee Signature Date.
        /// </summary>
        public Nullable<System.DateTime> SigDate7 { get; set; }


        /// <summary>
        /// Gets or sets the track code.
        /// </summary>
        public int TrackCode { get; set; }

        /// <summary>
        /// Gets or sets the HR Signature UserTypeName.
        /// </summary>
        public string UserTypeNameSig1 { get; set; }

        /// <summary>
        /// Gets or sets the Branch MAnager Signature UserTypeName.
        /// </summary>
        public string UserTypeNameSig2 { get; set; }

        /// <summary>
        /// Gets or sets the Hr Manager Signature UserTypeName.
        /// </summary>
        public string UserTypeNameSig3 { get; set; }

        /// <summary>
        /// Gets or sets the account Signature UserTypeName.
        /// </summary>
        public string UserTypeNameSig4 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager for trade Signature UserTypeName.
        /// </summary>
        public string UserTypeNameSig5 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager Signature UserTypeName.
        /// </summary>
        public string UserTypeNameSig6 { get; set; }

        /// <summary>
        /// Gets or sets the Employee Signature UserTypeName.
        /// </summary>
        public string UserTypeNameSig7 { get; set; }


        /// <summary>
        /// Gets or sets the HR Signature UserTypeName.
        /// </summary>
        public string UserTypeNameArSig1 { get; set; }

        /// <summary>
        /// Gets or sets the Branch MAnager Signature UserTypeName.
        /// </summary>
        public string UserTypeNameArSig2 { get; set; }

        /// <summary>
        /// Gets or sets the Hr Manager Signature UserTypeName.
        /// </summary>
        public string UserTypeNameArSig3 { get; set; }

        /// <summary>
        /// Gets or sets the account Signature UserTypeName.
        /// </summary>
        public string UserTypeNameArSig4 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager for trade Signature UserTypeName.
        /// </summary>
        public string UserTypeNameArSig5 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager Signature UserTypeName.
        /// </summary>
        public string UserTypeNameArSig6 { get; set; }

        /// <summary>
        /// Gets or sets the Employee Signature UserTypeName.
        /// </summary>
        public string UserTypeNameArSig7 { get; set; }


        /// <summary>
        /// Gets or sets the HR Signature UserName.
        /// </summary>
        public string UserNameSig1 { get; set; }

        /// <summary>
        /// Gets or sets the Branch MAnager Signature UserName.
        /// </summary>
        public string UserNameSig2 { get; set; }

        /// <summary>
        /// Gets or sets the Hr Manager Signature UserName.
        /// </summary>
        public string UserNameSig3 { get; set; }

        /// <summary>
        /// Gets or sets the account Signature UserName.
        /// </summary>
        public string UserNameSig4 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager for trade Signature UserName.
        /// </summary>
        public string UserNameSig5 { get; set; }

        /// <summary>
        /// Gets or sets the General Manager Signature UserName.
        /// </summary>
        public string UserNameSig6 { get; set; }

        /// <summary>
        /// Gets or sets the Employee Signature UserName.
        /// </summary>
        public string UserNameSig7 { get; set; }

        /// <summary>
        /// Gets or sets the section code.
        /// </summary>
        public string SectionCode { get; set; }

        /// <summary>
        /// Gets or sets the sectionEN.
        /// </summary>
        public string SectionEN { get; set; }
      
        /// <summary>
        /// Nullable, so null means no city code was supplied and is distinct from a real code of
        /// zero. It stands beside the display strings Citiy and CitiyAR, and nothing in this class
        /// keeps the three in step.
        /// </summary>
        public Nullable<int> CityCode { get; set; }

        /// <summary>
        /// A nullable byte, so only 0 to 255 or null fit; a larger code cannot be stored here
        /// without changing the type. It is set independently of the locationEn and locationAr
        /// text.
        /// </summary>
        public Nullable<byte> LocationCode { get; set; }
        /// <summary>
        /// Gets or sets the employees city.
        /// </summary>
        public string Citiy { get; set; }

        /// <summary>
        /// Gets or sets the vacation Type code.
        /// </summary>
        public string VacationTypeCode { get; set; }
        /// <summary>
        /// Gets or sets the add date English.
        /// </summary>
        public string AddDateEn { get; set; }
        /// <summary>
        /// Gets or sets the ContractExpireDateEn.
        /// </summary>
        public string ContractExpireDateEn { get; set; }

        /// <summary>
        /// Gets or sets the Posting Date.
        /// </summary>
        public string PostingDate { get; set; }

        /// <summary>
        /// Gets or sets the Employee name.
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// Gets or sets the LastWorkingDay.
        /// </summary>
        public string LastWorkingDay { get; set; }

        /// <summary>
        /// Gets or sets the Depatment Name.
        /// </summary>
        public string DepartmentName { get; set; }



        /// <summary>
        /// Gets or sets the Is Have Disclaimer Boolean.
        /// </summary>
        public bool IsHaveDisclaimer { get; set; }
        /// <summary>
        /// Gets or sets the Technical Affairs Managers.
        /// </summary>
        public string TechnicalAffairsManager { get; set; }
        /// <summary>
        /// Gets or sets the Financial Managers.
        /// </summary>
        public string FinancialManager { get; set; }

        /// <summary>
        /// Gets or sets the Location Managers for Type 30.
        /// </summary>
        public string LocationManager30 { get; set; }
        /// <summary>
        /// A plain string that starts as null, so report consumers must treat a missing value as
        /// null rather than empty.
        /// </summary>
        public string SpecialID { get; set; }
        /// <summary>
        /// Gets or sets the Section Managers for Acconts.
        /// </summary>
        public string SectionManagerAc { get; set; }
        /// <summary>
        /// Gets or sets the LocationManager50.
        /// </summary>
        public string LocationManager50 { get; set; }
        /// <summary>
        /// Gets or sets the AdministrativeAffairsManager.
        /// </summary>
        public string AdministrativeAffairsManager { get; set; }


        /// <summary>
        /// Gets or sets the SectionServicesManger.
        /// </summary>
        public string SectionServicesManger { get; set; }


        /// <summary>
        /// Gets or sets the DepartmentManager.
        /// </summary>
        public string DepartmentManager { get; set; }

        /// <summary>
        /// Gets or sets the SectionName.
        /// </summary>
        public string SectionName { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeCode.
        /// </summary>
        public int EmployeeCode { get; set; }


        /// <summary>
        /// Gets or sets the IdNumber.
        /// </summary>
        public string IdNumber { get; set; }

        /// <summary>
        /// Gets or sets the Resignation Reason.
        /// </summary>
        public string ResignationReason { get; set; }

        /// <summary>
        /// A double, so fractional values are allowed, and it is 0.0 when never set. Decimal
        /// fractions may not be stored exactly, so compare it with a tolerance rather than with ==.
        /// </summary>
        public double UnitNumber { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig1 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate1.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate1 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote1.
        /// </summary>
        public string DeptManagerSigNote1 { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig2 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate2.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate2 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote2.
        /// </summary>
        public string DeptManagerSigNote2 { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig3 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate3.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate3 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote3.
        /// </summary>
        public string DeptManagerSigNote3 { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig4 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate4.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate4 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote4.
        /// </summary>
        public string DeptManagerSigNote4 { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig5 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate5.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate5 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote5.
        /// </summary>
        public string DeptManagerSigNote5 { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig6 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate6.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate6 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote6.
        /// </summary>
        public string DeptManagerSigNote6 { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig7 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate7.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate7 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote7.
        /// </summary>
        public string DeptManagerSigNote7 { get; set; }

        /// <summary>
        /// Gets or sets the Department Manager Signatures.
        /// </summary>
        public string DeptManagerSig8 { get; set; }
        /// <summary>
        /// Gets or sets the DeptManagerSigDate8.
        /// </summary>
        public Nullable<System.DateTime> DeptManagerSigDate8 { get; set; }

        /// <summary>
        /// Gets or sets the DeptManagerSigNote8.
        /// </summary>
        public string DeptManagerSigNote8 { get; set; }

        /// <summary>
        /// Gets or sets the MainType.
        /// </summary>
        public byte MainType { get; set; }

        /// <summary>
        /// Gets or sets the vacation Type English Name.
        /// </summary>
        public string VacationTypeNameEn { get; set; }

        /// <summary>
        /// Gets or sets the GeneralTypeCode.
        /// </summary>
        public Nullable<byte> GeneralTypeCode { get; set; }
        /// <summary>
        /// Gets or sets the GeneralType English.
        /// </summary>
        public string GeneralTypeEn { get; set; }
        /// <summary>
        /// Gets or sets the GeneralType Arabic.
        /// </summary>
        public string GeneralTypeAr { get; set; }


    }
}
