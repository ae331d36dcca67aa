using System;

namespace Models.WorkFlow
{
    /// <summary>
    /// Flat data for the printed loan report. Request data, employee data and up to seven signature
    /// slots share one row so the report needs no joins.
    /// </summary>
    public class LoanRequestReportModel
    {
        /// <summary>
        /// Gets or sets the employee identifier.
        /// </summary>
        /// <value>
        /// The employee identifier.
        /// </value>
        public int EmployeeId { get; set; }
        /// <summary>
        /// Gets or sets the name of the employee.
        /// </summary>
        /// <value>
        /// The name of the employee.
        /// </value>
        public string EmployeeName { get; set; }

        /// <summary>
        /// Gets or sets the name of the employee ar.
        /// </summary>
        /// <value>
        /// The name of the employee ar.
        /// </value>
        public string EmployeeNameAr { get; set; }

        /// <summary>
        /// Gets or sets the record add date.
        /// </summary>
        /// <value>
        /// The record add date.
        /// </value>
        public DateTime RecordAddDate { get; set; }

        /// <summary>
        /// Gets or sets the hr approval comment.
        /// </summary>
        /// <value>
        /// The hr approval comment.
        /// </value>
        public string HRApprovalComment { get; set; }
        /// <summary>
        /// Gets or sets the request reason.
        /// </summary>
        /// <value>
        /// The request reason.
        /// </value>
        public string RequestReason { get; set; }
        /// <summary>
        /// Gets or sets the request date.
        /// </summary>
        /// <value>
        /// The request date.
        /// </value>
        public DateTime RequestDate { get; set; }

        /// <summary>
        /// Gets or sets the request date hijri.
        /// </summary>
        /// <value>
        /// The request date hijri.
        /// </value>
        public string RequestDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the name of the department approval.
        /// </summary>
        /// <value>
        /// The name of the department approval.
        /// </value>
        public string DepartmentApprovalName { get; set; }
       
        /// <summary>
        /// Gets or sets the name of the hr approval.
        /// </summary>
        /// <value>
        /// The name of the hr approval.
        /// </value>
        public string HRApprovalName { get; set; }

        /// <summary>
        /// Gets or sets the name of the add by.
        /// </summary>
        /// <value>
        /// The name of the add by.
        /// </value>
        public string AddByName { get; set; }
        
        /// <summary>
        /// Gets or sets the loan amount.
        /// </summary>
        /// <value>
        /// The loan amount.
        /// </value>
        public double LoanAmount { get; set; }
        /// <summary>
        /// Gets or sets the number of installments.
        /// </summary>
        /// <value>
        /// The number of installments.
        /// </value>
        public double NumberOfInstallments { get; set; }
     
        //signature
        /// <summary>
        /// Gets or sets the signature date.
        /// </summary>
        /// <value>
        /// The signature date.
        /// </value>
        public DateTime? SignatureDate { get; set; }

        /// <summary>
        /// Gets or sets the signature time.
        /// </summary>
        /// <value>
        /// The signature time.
        /// </value>
        public string SignatureTime { get; set; }

        /// <summary>
        /// Gets or sets the signature comment.
        /// </summary>
        /// <value>
        /// The signature comment.
        /// </value>
        public string SignatureComment { get; set; }

        /// <summary>
        /// Gets or sets the turn.
        /// </summary>
        /// <value>
        /// The turn.
        /// </value>
        public int? Turn { get; set; }

        /// <summary>
        /// Gets or sets the signature date hijri.
        /// </summary>
        /// <value>
        /// The signature date hijri.
        /// </value>
        public string SignatureDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the name of the user type.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeName { get; set; }

        /// <summary>
        /// Gets or sets the name of the approval.
        /// </summary>
        /// <value>
        /// The name of the approval.
        /// </value>
        public string ApprovalName { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the position code.
        /// </summary>
        /// <value>
        /// The position code.
        /// </value>
        public string PositionCode { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the position.
        /// </summary>
        /// <value>
        /// The name of the position.
        /// </value>
        public string PositionName { get; set; }

        /// <summary>
        /// Gets or sets the name of the position EN.
        /// </summary>
        /// <value>
        /// The name of the position.
        /// </value>
        public string PositionNameEn { get; set; }

        /// <summary>
        /// Gets or sets the department code.
        /// </summary>
        /// <value>
        /// The department code.
        /// </value>
        public string DepartmentCode { get; set; }
        /// <summary>
        /// Gets or sets the name of the department.
        /// </summary>
        /// <value>
        /// The name of the department.
        /// </value>
        public string DepartmentName { get; set; }
       
        /// <summary>
        /// Gets or sets the hiring date.
        /// </summary>
        /// <value>
        /// The hiring date.
        /// </value>
        public DateTime? HiringDate { get; set; }
        /// <summary>
        /// Gets or sets the string hiring date.
        /// </summary>
        /// <value>
        /// The string hiring date.
        /// </value>
        public string StrHiringDate { get; set; }
        /// <summary>
        /// Gets or sets the string request date.
        /// </summary>
        /// <value>
        /// The string request date.
        /// </value>
        public string StrRequestDate { get; set; }

        /// <summary>
        /// Gets or sets the name of the location.
        /// </summary>
        /// <value>
        /// The name of the location.
        /// </value>
        public string LocationName { get; set; }

        /// <summary>
        /// Gets or sets the name of the guarantee.
        /// </summary>
        /// <value>
        /// The name of the guarantee.
        /// </value>
        public string GuaranteeName { get; set; }

        /// <summary>
        /// Sits beside DepartmentCode and DepartmentName; the code here does not say which of them
        /// the report reads.
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// AmountTafkeet is a separate string from LoanAmount and is not computed here, so the two
        /// can disagree if only one is set.
        /// </summary>
        public string AmountTafkeet { get; set; }
    
        /// <summary>
        /// Gets or sets the location code.
        /// </summary>
        /// <value>
        /// The location code.
        /// </value>
        public byte? LocationCode { get; set; }
        /// <summary>
        /// Gets or sets the image logo.
        /// </summary>
        /// <value>
        /// The image logo.
        /// </value>
        public byte[] ImageLogo { get; set; }

        /// <summary>
        /// Gets or sets the total salary.
        /// </summary>
        /// <value>
        /// The total salary.
        /// </value>
        public double? TotalSalary { get; set; }

        /// <summary>
        /// Gets or sets the basic salary.
        /// </summary>
        /// <value>
        /// The basic salary.
        /// </value>
        public double? BasicSalary { get; set; }

        /// <summary>
        /// Gets or sets the state of the image.
        /// </summary>
        /// <value>
        /// The state of the image.
        /// </value>
        public byte[] ImageState { get; set; }
        /// <summary>
        /// Gets or sets the closed.
        /// </summary>
        /// <value>
        /// The closed.
        /// </value>
        public bool? Closed { get; set; }

        /// <summary>
        /// Gets or sets the guarantor code.
        /// </summary>
        /// <value>
        /// The guarantor code.
        /// </value>
        public int? GuarantorCode { get; set; }
        /// <summary>
        /// Gets or sets the type of the loan.
        /// </summary>
        /// <value>
        /// The type of the loan.
        /// </value>
        public int LoanTypeCode { get; set; }
       
        /// <summary>
        /// Gets or sets the sig1.
        /// </summary>
        /// <value>
        /// The sig1.
        /// </value>
        public byte[] Sig1 { get; set; }

        /// <summary>
        /// Gets or sets the sig2.
        /// </summary>
        /// <value>
        /// The sig2.
        /// </value>
        public byte[] Sig2 { get; set; }

        /// <summary>
        /// Gets or sets the sig3.
        /// </summary>
        /// <value>
        /// The sig3.
        /// </value>
        public byte[] Sig3 { get; set; }

        /// <summary>
        /// Gets or sets the sig4.
        /// </summary>
        /// <value>
        /// The sig4.
        /// </value>
        public byte[] Sig4 { get; set; }

        /// <summary>
        /// Gets or sets the sig5.
        /// </summary>
        /// <value>
        /// The sig5.
        /// </value>
        public byte[] Sig5 { get; set; }
        /// <summary>
        /// Gets or sets the sig6.
        /// </summary>
        /// <value>
        /// The sig6.
        /// </value>
        public byte[] Sig6 { get; set; }

        /// <summary>
        /// Gets or sets the sig7.
        /// </summary>
        /// <value>
        /// The sig7.
        /// </value>
        public byte[] Sig7 { get; set; }
        
        /// <summary>
        /// Gets or sets the sig date1.
        /// </summary>
        /// <value>
        /// The sig date1.
        /// </value>
        public DateTime? SigDate1 { get; set; }

        /// <summary>
        /// Gets or sets the sig date2.
        /// </summary>
        /// <value>
        /// The sig date2.
        /// </value>
        public DateTime? SigDate2 { get; set; }

        /// <summary>
        /// Gets or sets the sig date3.
        /// </summary>
        /// <value>
        /// The sig date3.
        /// </value>
        public DateTime? SigDate3 { get; set; }

        /// <summary>
        /// Gets or sets the sig date4.
        /// </summary>
        /// <value>
        /// The sig date4.
        /// </value>
        public DateTime? SigDate4 { get; set; }

        /// <summary>
        /// Gets or sets the sig date5.
        /// </summary>
        /// <value>
        /// The sig date5.
        /// </value>
        public DateTime? SigDate5 { get; set; }

        /// <summary>
        /// Gets or sets the sig date6.
        /// </summary>
        /// <value>
        /// The sig date6.
        /// </value>
        public DateTime? SigDate6 { get; set; }

        /// <summary>
        /// Gets or sets the sig date7.
        /// </summary>
        /// <value>
        /// The sig date7.
        /// </value>
        public DateTime? SigDate7 { get; set; }
     
        /// <summary>
        /// Gets or sets the track code.
        /// </summary>
        /// <value>
        /// The track code.
        /// </value>
        public int TrackCode { get; set; }
       
        /// <summary>
        /// Gets or sets the name of the user type Sig1.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameSig1 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type Sig2.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameSig2 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type Sig3.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameSig3 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type Sig4.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameSig4 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type Sig5.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameSig5 { get; set; }

        /// <summary>
        /// Gets or sets the name of the user type Sig6.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameSig6 { get; set; }

        /// <summary>
        /// Gets or sets the name of the user type sig7.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameSig7 { get; set; }

        /// <summary>
        /// Gets or sets the name of the user type ar sig1.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameArSig1 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type ar sig2.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameArSig2 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type ar sig3.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameArSig3 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type ar sig4.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameArSig4 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type ar sig5.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameArSig5 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user type ar sig6.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameArSig6 { get; set; }

        /// <summary>
        /// Gets or sets the name of the user type ar sig7.
        /// </summary>
        /// <value>
        /// The name of the user type.
        /// </value>
        public string UserTypeNameArSig7 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig1.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSig1 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig2.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSig2 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig3.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSig3 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig4.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSig4 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig5.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSig5 { get; set; }

        /// <summary>
        /// Gets or sets the name of the user sig6.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSig6 { get; set; }

        /// <summary>
        /// Gets or sets the name of the user sig7.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSig7 { get; set; }
    }
}
