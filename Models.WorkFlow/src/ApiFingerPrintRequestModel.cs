/*
 * Defines the fingerprint request record mapped to dbo.WF_FingerPrintRequest, plus three lighter
 * shapes around it: a details bundle wrapping one request with employee, type and comment flags, a
 * closing year/month pair, and a flat grid row. The mapped model carries data-annotation rules,
 * whose labels and messages come from FingerPrintRequestRes. It also exposes computed read-only
 * text for its two times and an action flag derived from two stored booleans.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using Models.BasicData;
    using Models.Common;
    using Models.Personal;
    using Models.WorkFlow.ApiDto;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("WF_FingerPrintRequest", Schema = "dbo")]
    [PrimaryKey("FingerPrintRequestId")]
    public class ApiFingerPrintRequestModel : IAuditModel
    {
        public long? FingerPrintRequestId { get; set; }

        /// <summary>
        /// Required can never fail on a non-nullable int, so the 1 to Int32.MaxValue range is what
        /// rejects an unset id: the default 0 fails and 57 passes. Both rules report
        /// EmployeeCodeRequired, and TrackCode below pairs its rules the same way.
        /// </summary>
        [Display(Name = "EmployeeCodeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Range(1, Int32.MaxValue, ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public int EmployeeId { get; set; }

        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }

        [Display(Name = "AddDateLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime RecordAddDate { get; set; }

        public byte DepartmentApproval { get; set; }

        public byte? RequestStatus { get; set; }

        public long? CancelRequestNumber { get; set; }

        public string AddDateHijri { get; set; }

        [Display(Name = "TrackCodeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "TrackCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Range(1, Int32.MaxValue, ErrorMessageResourceName = "TrackCodeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public int TrackCode { get; set; }

        public string TrackName { get; set; }

        [Display(Name = "FingerPrintDateLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        [Required(ErrorMessageResourceName = "FingerPrintDateHijriRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public DateTime RequestDate { get; set; }

        public int? RecordLastChangeBy { get; set; }

        public DateTime? RecordChangeDate { get; set; }

        public bool? Closed { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only text here, and when the HijriDate
        /// attribute rejects a value it reports MsgInvalidHijriDateFormat from the shared
        /// validation resources.
        /// </summary>
        [Display(Name = "FingerPrintDateHijriLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "FingerPrintDateHijriRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = nameof(Base.Resources.ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string RequestDateHijri { get; set; }

        /// <summary>
        /// The bounds are parsed as TimeSpan values and are inclusive, so 00:10 fails with
        /// RequestTimeRequiredValidate and 08:30 passes. The default 00:00 of an unset time also
        /// fails, which Required alone could not catch because a TimeSpan is never null.
        /// </summary>
        [Range(typeof(TimeSpan), "00:15", "23:59", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes), ErrorMessageResourceName = "RequestTimeRequiredValidate")]
        [Display(Name = "RequestTimeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [Required(ErrorMessageResourceName = "RequestTimeRequired", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes))]
        public TimeSpan RequestTime { get; set; }
        /// <summary>
        /// The escaped colon is printed as a literal, so only the hours and minutes components
        /// appear: 08:05 gives "08:05". Days and seconds are dropped, so 1.02:30 would print
        /// "02:30".
        /// </summary>
        public string RequestTimeFormatted { get { return string.Format("{0:hh\\:mm}", RequestTime); } }

        [Display(Name = "DirectionLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public byte Direction { get; set; }

        [Display(Name = "DepartmentApprovalLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string DepartmentApprovalName { get; set; }
        public int SignatureApprove { get; set; }

        /// <summary>
        /// MaxLength of Int32.MaxValue leaves validation with no practical length limit on notes.
        /// </summary>
        [Display(Name = "NotesLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        [MaxLength(Int32.MaxValue)]
        public string Notes { get; set; }

        [Display(Name = "FingerPrintTypeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public int? FingerPrintTypeCode { get; set; }
        public string UserPendingName { get; set; }
        public long FingerPrintRequestSignatureId { get; set; }
        [Display(Name = "AddByNameLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string Comment { get; set; }

        public bool TrackCanceledExist { get; set; }

        public bool CantEdit { get; set; }
        public bool IsEdit { get; set; }

        public bool IsFromMobile { get; set; }

        public int? FingerAreaCheckPointLogCode { get; set; }
        public bool DisplayFromSig { get; set; }
        public bool HaveOutFingerPrint { get; set; }

        public string EmpPositionCode { get; set; }

        /// <summary>
        /// A null value passes the Range check, so this time is optional; a value that is set must
        /// lie between 00:15 and 23:59, like RequestTime.
        /// </summary>
        [Range(typeof(TimeSpan), "00:15", "23:59", ErrorMessageResourceType = typeof(Resources.FingerPrintRequestRes), ErrorMessageResourceName = "OutFingerPrintTimeRequiredValidate")]
        [Display(Name = "OutFingerPrintTimeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public TimeSpan? OutFingerPrintTime { get; set; }
        /// <summary>
        /// GetValueOrDefault turns a null time into TimeSpan.Zero, so the text reads "00:00" rather
        /// than empty. Check OutFingerPrintTime itself to tell a missing time from midnight.
        /// </summary>
        public string OutFingerPrintTimeFormatted { get { return string.Format("{0:hh\\:mm}", OutFingerPrintTime.GetValueOrDefault()); } }

        public int? FingerAreaCode { get; set; }
        public int? FingerAreaProjectsCode { get; set; }
        public List<int> PositionTasksCodeLst { get; set; }
        public List<int> FingerAreaUnitsCodeLst { get; set; }
        public bool IsUserAttendanceByProject { get; set; }
        public bool IsAttendanceLinkedToProjectAndTasks { get; set; }
        /// <summary>
        /// Computed on every read: true only when IsEdit is set and HaveAnyApproval is not. For
        /// example, IsEdit true with HaveAnyApproval true gives false.
        /// </summary>
        public bool CanTakeAction => IsEdit && !this.HaveAnyApproval;


        [Display(Name = "FingerPrintTypeLabel", ResourceType = typeof(Resources.FingerPrintRequestRes))]
        public string FingerPrintTypeName { get; set; }

        public List<ApiFingerPrintRequestSignatureModel> FingerPrintRequestSignature { get; set; }
        public virtual FingerPrintTypeModel FingerPrintTypeCodeNavigation { get; set; }
        public virtual SecurityUserModel CreatedByNavigation { get; set; }
        /// <summary>
        /// Both Models.BasicData and Models.Personal are imported, and each has an EmployeeModel
        /// (FingerPrintTotalDetailsModelForFront uses the Personal one). The bare name would be
        /// ambiguous, so it is qualified here.
        /// </summary>
        public virtual Models.BasicData.EmployeeModel EmployeeCodeNavigation { get; set; }
        public virtual SecurityUserModel ModifiedByNavigation { get; set; }
        public virtual RequestTypeModel RequestTypeCodeNavigation { get; set; }
        public virtual ApiTrackModel TrackCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
        public string FileName { get; set; }
        public string Filebase64 { get; set; }

        /// <summary>
        /// Starts the signature list empty rather than null, so a new request can be enumerated or
        /// have signatures added at once. A setter can still replace the list.
        /// </summary>
        public ApiFingerPrintRequestModel()
        {
            FingerPrintRequestSignature = new List<ApiFingerPrintRequestSignatureModel>();
        }
    }

    /// <summary>
    /// Groups one request with the employee's Models.Personal record, its fingerprint type and
    /// three flags. RequestNumPerMonth is nullable, so "no value" stays distinct from a count of
    /// zero.
    /// </summary>
    public class FingerPrintTotalDetailsModelForFront
    {
        public virtual ApiFingerPrintRequestModel FingerPrintNavigation { get; set; }
        public virtual Models.Personal.EmployeeModel EmployeeInfo { get; set; }
        public virtual FingerPrintTypeModel FingerPrintTypeNavigation { get; set; }
        public virtual bool IsOrderTrack { get; set; }
        public virtual bool SignatureRefusedComentMandatory { get; set; }
        public virtual bool SignatureApprovedCommentMandatory { get; set; }

        public int? RequestNumPerMonth { get; set; }
    }

    /// <summary>
    /// Plain year and month integers with no range attributes, so this type does not reject a month
    /// outside 1 to 12.
    /// </summary>
    public class ClosingYearandMonthModel
    {
        public int ClosingYear { get; set; }
        public int ClosingMonth { get; set; }
    }

    /// <summary>
    /// Flat row with no table mapping, validation attributes or navigation objects. It repeats the
    /// request's listing fields but carries RequestStatusName text where the mapped model has a
    /// RequestStatus byte.
    /// </summary>
    public class FingerPrintRequestGridModel
    {
        public long? FingerPrintRequestId { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }

        public DateTime RecordAddDate { get; set; }

        public byte DepartmentApproval { get; set; }

        public string RequestStatusName { get; set; }
        public long? CancelRequestNumber { get; set; }
        public DateTime RequestDate { get; set; }

        public bool? Closed { get; set; }
        public byte Direction { get; set; }

        public string DepartmentApprovalName { get; set; }
        public int SignatureApprove { get; set; }

        public string Notes { get; set; }

        public int? FingerPrintTypeCode { get; set; }
        public string UserPendingName { get; set; }
        public long FingerPrintRequestSignatureId { get; set; }
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string Comment { get; set; }

        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }
        public bool IsEdit { get; set; }

        public string FingerPrintTypeName { get; set; }
        public TimeSpan RequestTime { get; set; }
        public bool HaveOutFingerPrint { get; set; }
    }
}
