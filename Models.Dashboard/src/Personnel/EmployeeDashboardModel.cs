/*
 * Holds one row type shared by several personnel dashboard lists, with fields for birthdays,
 * required documents, requests, resignations, hiring, attendance times, vacations, vehicle
 * maintenance and qualifications. No member depends on another, so a query can fill any subset.
 * Unset DateTime members hold DateTime.MinValue, and each date carrying DisplayFormat renders as
 * year-month-day in MVC templates, edit mode included.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Personnel
{
    public class EmployeeDashboardModel
    {

        public int EmployeeCode { get; set; }

        /// <summary>
        /// Srial is a plain int with no link to EmployeeCode.
        /// </summary>
        public int Srial { get; set; }
        public string  Name { get; set; }

        public string Arabic_Name { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime BirthDate { get; set; }

        public string SectionName { get; set; }

        public string RequiredDocumentType { get; set; }

        /// <summary>
        /// The type has both a name (RequiredDocumentType) and a numeric code. Setting one does not
        /// set the other.
        /// </summary>
        public int RequiredDocumentTypeCode { get; set; }
        public string RequestTypeName { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RequestDate  { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime  ResignationDate { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime HiringDate { get; set; }
        /// <summary>
        /// Times in and out are stored as strings, so no time parsing or formatting happens here.
        /// </summary>
        public string AcTimeIn { get; set; }
        public string AcTimeOut { get; set; }

        public string UserPendingName { get; set; }
        public string DepartmentApprovalName { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AttandanceDate { get; set; }
        public string CityName { get; set; }
        /// <summary>
        /// Sex is a byte with no mapping defined in this class.
        /// </summary>
        public Byte Sex { get; set; }
        public int Amount { get; set; }
        public int DaysCount { get; set; }
        public string VacationName { get; set; }
        public string DepartmentName { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ActionDate { get; set; }

        public string MaintenanceTypeName { get; set; }
        public string VehicleTypeName { get; set; }
        public string DirectionName { get; set; }
        /// <summary>
        /// EmployeeName is separate from Name and Arabic_Name, and nothing keeps them in sync.
        /// </summary>
        public string EmployeeName { get; set; }

        public string UniversityName { get; set; }

        public string FacultyName { get; set; }

        public string QualificationName { get; set; }
        public string SpecializationName { get; set; }
        public string GradeName { get; set; }
        /// <summary>
        /// GradeYear is a string, so year values are not checked or compared numerically.
        /// </summary>
        public string GradeYear { get; set; }
        public string CreatedByName { get; set; }
    }

}
