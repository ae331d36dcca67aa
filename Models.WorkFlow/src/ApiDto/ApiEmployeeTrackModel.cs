/*
 * Holds two data shapes for workflow tracks. ApiEmployeeTrackModel binds an employee to a request
 * type and a track, and its display labels and validation messages come from the EmployeeTrackRes
 * resources. WfEmpTrackGetCustomModel holds an employee's placement (location, division,
 * department, section, position, level, cost center, currency, hiring date) together with a track
 * id and name.
 */
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.ApiDto
{
    public class ApiEmployeeTrackModel
    {
        public int? EmployeeTrackId { get; set; }

        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(EmployeeTrackRes))]
        public int? EmployeeId { get; set; }

        /// <summary>
        /// The int is never null, so Required cannot reject it; a missing value binds as 0, so
        /// Range rejects it.
        /// </summary>
        [Display(Name = "RequestType", ResourceType = typeof(EmployeeTrackRes))]
        [Required(ErrorMessageResourceName = "RequestTypeRequired", ErrorMessageResourceType = typeof(EmployeeTrackRes))]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "RequestTypeRequired", ErrorMessageResourceType = typeof(EmployeeTrackRes))]
        public int RequestTypeId { get; set; }

        /// <summary>
        /// TrackId is nullable, so Required here does reject a missing track, unlike on
        /// RequestTypeId above.
        /// </summary>
        [Display(Name = "TrackName", ResourceType = typeof(EmployeeTrackRes))]
        [Required(ErrorMessageResourceName = "TrackRequired", ErrorMessageResourceType = typeof(EmployeeTrackRes))]
        public int? TrackId { get; set; }
        public int? UserId { get; set; }
        public byte? Active { get; set; }
        public int? HRStatusCode { get; set; }
        public string EmployeeName { get; set; }
        public string UserName { get; set; }
        public int? GroupId { get; set; }
        public String RequestTypeName { get; set; }
        public String TrackName { get; set; }
        public bool IsOverloadBudget { get; set; }
        public String SectionName { get; set; }
        public String SectionCode { get; set; }
        public bool isAdd { get; set; }

        /// <summary>
        /// Virtual navigation objects sit beside the scalar ids, and they can be null while those
        /// ids are set, so check them before reading through them.
        /// </summary>
        public virtual EmployeeModel Employee { get; set; }
        public virtual RequestTypeModel RequestType { get; set; }
        public virtual ApiTrackModel Track { get; set; }
    }
    /// <summary>
    /// Flat read model that pairs display names with their codes, such as LevelName with LevelCode
    /// and DivisionName with DivisionCode. A screen can show the name and post back the code.
    /// </summary>
    public class WfEmpTrackGetCustomModel
    {
        public byte? LocationCode { get; set; }
        public string LocationName { get; set; }
        public string DivisionName { get; set; }
        public string TrackName { get; set; }
        public int? TrackId { get; set; }
        public string PositionName { get; set; }
        public bool IsOverloadBudget { get; set; }
        public bool IsExist { get; set; }
        public string CostCenterName { get; set; }
        public string LevelName { get; set; }
        public string DepartmentName { get; set; }
        public string SectionName { get; set; }
        public string GeneralTypeName { get; set; }

        public byte? GeneralTypeCode { get; set; }
        public byte? CurrencyCode { get; set; }
        
        /// <summary>
        /// Holds a second section code beside SectionCode, so two sections can be carried in one
        /// object.
        /// </summary>
        public string OldSectionCode { get; set; }
        public byte? LevelCode { get; set; }
        public string DivisionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string PositionCode { get; set; }
        public string SectionCode { get; set; }
        public string CostCenter { get; set; }
        /// <summary>
        /// The hiring date is kept as a Gregorian DateTime and also as Hijri text. These are two
        /// separate fields, and nothing here keeps them in step.
        /// </summary>
        public DateTime? HiringDate { get; set; }
        public string HiringDateHijri { get; set; }

    }
}
