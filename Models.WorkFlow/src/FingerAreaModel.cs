/*
 * Describes a fingerprint attendance area. It holds Arabic and English names with required and
 * length checks, a short name, cost center, coordinates, region, and lists of its points,
 * employees and project details. Validation and display attributes take labels and messages from
 * AttendanceRes, and the class implements IAuditModel with creation and modification fields.
 */
using Models.Base;
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class FingerAreaModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an area object can exist before it has a code.
        /// </summary>
        public int? FingerAreaCode { get; set; }


       

        /// <summary>
        /// Both names are required and capped at 150 characters, and failures report the
        /// AttendanceRes messages named here.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "Arabic_NameRequired"), MaxLength(150, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "NameRequired"), MaxLength(150, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public int? SerialNo { get; set; }
        public string AreaCode { get; set; }
        public DateTime? ModificationDate { get; set; }
        /// <summary>
        /// IsVisible is shown under the Active label, so on screen visibility reads as the active
        /// state.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "ActiveLabel")]
        public bool IsVisible { get; set; }

        public List<FingerAreaPointModel> FingerAreaPoints { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }

        public string AreaConditions { get; set; }

        /// <summary>
        /// Optional, but at most 20 characters when given.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "ShortNameLabel")]
        [MaxLength(20, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "ExceededMaxLength")]
        public string ShortName { get; set; }

        /// <summary>
        /// Three employee lists sit side by side: area employee models, ids removed from the area,
        /// and full employee models. None is initialised here, so each is null until set.
        /// </summary>
        public List<FingerAreaEmployeeModel> FingerAreaEmployees { get; set; }

        public List<int> ListRemovedEmployeesFromArea { get; set; }

        public List<EmployeeModel> ListAreaEmployees { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FingerAreaRegionCode")]
        public int? FingerAreaRegionCode { get; set; }

        /// <summary>
        /// Non-nullable doubles, so an area without a position reads as 0 latitude and 0 longitude.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// Region object held beside FingerAreaRegionCode; this class sets neither from the other.
        /// </summary>
        public virtual FingerAreaRegionModel FingerAreaRegion { get; set; }

        public List<FingerAreaProjectDetailModel> FingerAreaProjectDetails { get; set; }
    }
}
