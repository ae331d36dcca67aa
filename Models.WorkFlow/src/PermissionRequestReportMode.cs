using System;
using System.Linq;


namespace Models.WorkFlow
{
    /// <summary>
    /// Flat data for the printed leave-permission report, with seven signature slots laid out the
    /// same way as the loan report.
    /// </summary>
    public class PermissionRequestReportMode
    {
        /// <summary>
        /// Gets or sets the permission request identifier.
        /// </summary>
        /// <value>
        /// The permission request identifier.
        /// </value>
        public long? PermissionRequestId { get; set; }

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
        /// Gets or sets the add date.
        /// </summary>
        /// <value>
        /// The add date.
        /// </value>
        public DateTime AddDate { get; set; }

        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>
        /// The reason.
        /// </value>
        public string Reason { get; set; }
        
        /// <summary>
        /// Gets or sets the permissions date.
        /// </summary>
        /// <value>
        /// The permissions date.
        /// </value>
        public DateTime PermissionsDate { get; set; }

        /// <summary>
        /// Gets or sets the time from.
        /// </summary>
        /// <value>
        /// The time from.
        /// </value>
        public TimeSpan TimeFrom { get; set; }

        /// <summary>
        /// Gets or sets the time to.
        /// </summary>
        /// <value>
        /// The time to.
        /// </value>
        public TimeSpan TimeTo { get; set; }
       
        /// <summary>
        /// Gets or sets the total minutes.
        /// </summary>
        /// <value>
        /// The total minutes.
        /// </value>
        public int TotalMinutes { get; set; }
     
        /// <summary>
        /// Gets or sets the permission status.
        /// </summary>
        /// <value>
        /// The permission status.
        /// </value>
        public string PermissionStatus { get; set; }

        /// <summary>
        /// Gets or sets the type of the permission.
        /// </summary>
        /// <value>
        /// The type of the permission.
        /// </value>
        public string PermissionType { get; set; }

        /// <summary>
        /// Gets or sets the permissions date hijri.
        /// </summary>
        /// <value>
        /// The permissions date hijri.
        /// </value>
        public string PermissionsDateHijri { get; set; }
     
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
        /// Gets or sets the request date.
        /// </summary>
        /// <value>
        /// The request date.
        /// </value>
        public string RequestDate { get; set; }

        /// <summary>
        /// Gets or sets the request day.
        /// </summary>
        /// <value>
        /// The request day.
        /// </value>
        public string RequestDay { get; set; }

        /// <summary>
        /// Gets or sets the mission place ar.
        /// </summary>
        /// <value>
        /// The mission place ar.
        /// </value>
        public string MissionPlaceAr { get; set; }

        /// <summary>
        /// Gets or sets the mission place.
        /// </summary>
        /// <value>
        /// The mission place.
        /// </value>
        public string MissionPlace { get; set; }

        /// <summary>
        /// Gets or sets the department code.
        /// </summary>
        /// <value>
        /// The department code.
        /// </value>
        public string DepartmentCode { get; set; }
      
        /// <summary>
        /// Gets or sets the departmentar.
        /// </summary>
        /// <value>
        /// The departmentar.
        /// </value>
        public string DepartmentAR { get; set; }

        /// <summary>
        /// Gets or sets the mission place level_ amount.
        /// </summary>
        /// <value>
        /// The mission place level_ amount.
        /// </value>
        public double MissionPlaceLevel_Amount { get; set; }

        /// <summary>
        /// Gets or sets the closed.
        /// </summary>
        /// <value>
        /// The closed.
        /// </value>
        public bool? Closed { get; set; }

        /// <summary>
        /// Gets or sets the image logo.
        /// </summary>
        /// <value>
        /// The image logo.
        /// </value>
        public byte[] ImageLogo { get; set; }

        /// <summary>
        /// Gets or sets the state of the image.
        /// </summary>
        /// <value>
        /// The state of the image.
        /// </value>
        public byte[] ImageState { get; set; }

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

        /// <summary>
        /// Gets or sets the location code.
        /// </summary>
        /// <value>
        /// The location code.
        /// </value>
        public byte? LocationCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the user sig ar1.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSigAr1 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig ar2.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSigAr2 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig ar3.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSigAr3 { get; set; }
        /// <summary>
        /// Gets or sets the name of the user sig ar4.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserNameSigAr4 { get; set; }
    }
}
