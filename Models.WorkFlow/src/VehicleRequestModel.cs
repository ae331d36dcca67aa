/*
 * Describes one vehicle request stored in dbo.WF_VehicleRequest. It holds the employee, the
 * request date in Gregorian and Hijri form, a from/to time window, direction, vehicle type, track,
 * approval state, notes and audit fields. Annotations validate single fields and take labels and
 * messages from VehicleRequestRes, while Validate adds the time-order rule. Signatures sit in
 * VehicleRequestSignatures, which the constructor starts empty, and each signature points back
 * through VehicleRequestId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Resource = Models.WorkFlow.Resources.VehicleRequestRes;
using Resource2 = Models.WorkFlow.Resources.PermissionRequestRes;

namespace Models.WorkFlow
{
    /// <summary>
    /// The Int64 key matches the Int64 VehicleRequestId that each VehicleRequestSignatureModel
    /// carries as its link to this table.
    /// </summary>
    [Table("WF_VehicleRequest", Schema = "dbo")]
    [PrimaryKey("VehicleRequestId")]
    public class VehicleRequestModel : IValidatableObject, IAuditModel
    {
        public Int64? VehicleRequestId { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int, so the Range minimum of 1 rejects an unset
        /// EmployeeCode of 0. Both attributes report EmployeeCodeRequired.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }

        public Byte DepartmentApproval { get; set; }
        public byte? RequesStatus { get; set; }
        public Int64? CancelRequestNumber { get; set; }

        public String AddDateHijri { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        public String TrackName { get; set; }

        /// <summary>
        /// RequestDate is a non-nullable DateTime, so Required always passes. Its message key is
        /// the same one RequestDateHijri uses.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "RequestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "RequestDateHijriRequired")]
        public DateTime RequestDate { get; set; }

        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }
        public bool? Closed { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "FullDayLabel")]
        public bool FullDay { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only text, and HijriDate checks only the
        /// format of the string.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "RequestDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "RequestDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public String RequestDateHijri { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "RequestToTimeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "RequestToTimeRequired")]
        public TimeSpan RequestToTime { get; set; }
        /// <summary>
        /// Shows hours and minutes as hh:mm, so 14 h 30 min gives 14:30. Any days in the TimeSpan
        /// are dropped.
        /// </summary>
        public string RequestToTimeFormatted { get { return string.Format("{0:hh\\:mm}", RequestToTime); } }


        [Display(ResourceType = typeof(Resource), Name = "RequestFromTimeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "RequestFromTimeRequired")]
        public TimeSpan RequestFromTime { get; set; }
        public string RequestFromTimeFormatted { get { return string.Format("{0:hh\\:mm}", RequestFromTime); } }

        /// <summary>
        /// Required never fails on an int, and neither DirectionCode nor VehicleTypeCode has a
        /// Range. A value of 0 therefore passes attribute validation for both.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "DirectionLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "DirectionRequired")]
        public int DirectionCode { get; set; }
        public String DirectionName { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "VehicleTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "VehicleTypeRequired")]
        public int VehicleTypeCode { get; set; }
        public String VehicleTypeName { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "DepartmentApprovalLabel")]
        public String DepartmentApprovalName { get; set; }

        public int SignatureApprove { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "NotesLabel")]
        public string Notes { get; set; }
        public string UserPendingName { get; set; }
        public long VehicleRequestSignatureId { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "AddByNameLabel")]
        public String AddByName { get; set; }

        public byte MainType { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string Comment { get; set; }
        public bool TrackCanceledExist { get; set; }

        /// <summary>
        /// A fresh model has an empty, non-null signature list.
        /// </summary>
        public VehicleRequestModel()
        {
            VehicleRequestSignatures = new List<VehicleRequestSignatureModel>();
        }

        /// <summary>
        /// Only the time window is compared, and the end must be strictly later: 08:00 to 08:00
        /// fails, while 08:00 to 08:01 passes. FullDay is not consulted, so a full-day request
        /// still needs RequestToTime after RequestFromTime. The error attaches to RequestToTime and
        /// uses the PermissionRequestRes message.
        /// </summary>
        public IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            if (RequestToTime <= RequestFromTime)
                yield return new ValidationResult(Resource2.MsgFromTimeGreaterThanToTime, new[] { "RequestToTime" });
        }

        public List<VehicleRequestSignatureModel> VehicleRequestSignatures { get; set; }
    }
}
