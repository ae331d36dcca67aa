/*
 * Carries data about which finger areas employees are assigned to. FingerAreaEmployeeModel is a
 * single link row. FingerAreaEmployeesModel selects many employees and areas at once, or bounds
 * them by From/To codes. FingerAreaEmployeesPostModel sends several areas for one employee.
 * EmployeeFingerAreaModel lists an employee with their area codes for selection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// One link between an employee code and a finger area code, with its own key in
    /// FingerPrintEmployeeCode.
    /// </summary>
    public class FingerAreaEmployeeModel
    {
        public int FingerPrintEmployeeCode { get; set; }
        public int EmployeeCode { get; set; }
        public int FingerAreaCode { get; set; }
    }

    /// <summary>
    /// Both lists hold codes, so many areas can be paired with many employees in one object; every
    /// From/To code is nullable and takes its label from AttendanceRes.
    /// </summary>
    public class FingerAreaEmployeesModel
    {
        public List<int> FingerAreaCodes { get; set; }
        public List<int> EmployeeCodes { get; set; }

        /// <summary>
        /// Location and level bounds are bytes, so only 0–255 fit; the other bounds are strings.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "FromLocationLabel")]
        public byte? FromLocationCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToLocationLabel")]
        public byte? ToLocationCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromDivisionLabel")]
        public string FromDivisionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToDivisionLabel")]
        public string ToDivisionCode { get; set; }


        [Display(ResourceType = typeof(AttendanceRes), Name = "FromDepartmentLabel")]
        public string FromDepartmentCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToDepartmentLabel")]
        public string ToDepartmentCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromSectionLabel")]
        public string FromSectionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToSectionLabel")]
        public string ToSectionCode { get; set; }


        [Display(ResourceType = typeof(AttendanceRes), Name = "FromPositionLabel")]
        public string FromPositionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToPositionLabel")]
        public string ToPositionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromLevelLabel")]
        public byte? FromLevelCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToLevelLabel")]
        public byte? ToLevelCode { get; set; }
    }

    /// <summary>
    /// Many area codes for a single employee code; nothing here checks whether the list is null or
    /// empty.
    /// </summary>
    public  class FingerAreaEmployeesPostModel
    {
        
        public List<int> FingerAreaCodes { get; set; }
        public int EmployeeCode { get; set; }
    }

    /// <summary>
    /// Carries an employee's two name fields, position and section codes and all their area codes,
    /// with IsSelected to mark the row.
    /// </summary>
    public class EmployeeFingerAreaModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public List<int> FingerAreaCodes { get; set; }
        public string PositionCode { get; set; }
        public string SectionCode { get; set; }
        public bool IsSelected { get; set; }


    }
}
