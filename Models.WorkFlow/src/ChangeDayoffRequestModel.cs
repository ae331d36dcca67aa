/*
 * Maps a change-dayoff request to WF_ChangeDayoffRequest, keyed by ChangeDayoffRequestId. It holds
 * the employee, the approval track, the requested date and the new rest date (each in Gregorian
 * and Hijri form), approval and cancel state, and the request's signature steps. Validation
 * attributes reject missing fields and zero codes, and HijriDate also checks the format of the
 * Hijri strings. The rest are display-only names, flags and virtual navigation properties.
 */
using Models.Base;
using Models.BasicData;
using Models.Common;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    [Table("WF_ChangeDayoffRequest", Schema = "dbo")]
	[PrimaryKey("ChangeDayoffRequestId")]
	public class ChangeDayoffRequestModel : IAuditModel
    {
        /// <summary>
        /// Only ChangeDayoffRequestSignatures is created here, so callers can add to it without a
        /// null check; ChangeDayoffRequestSignatureCodeNavigation stays null.
        /// </summary>
        public ChangeDayoffRequestModel()
        {
            ChangeDayoffRequestSignatures = new List<ChangeDayoffRequestSignatureModel>();
        }

        /// <summary>
        /// The key is nullable, so a model can exist with no id assigned.
        /// </summary>
        public Nullable<long> ChangeDayoffRequestId { get; set; }

        /// <summary>
        /// Required can never fail on a non-nullable int, so the Range does the real check and
        /// reuses the "required" message: the default 0 fails, while 5 passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "AddDateLabel")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
		public DateTime RecordAddDate { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte? RequesStatus { get; set; }
        public long? CancelRequestNumber { get; set; }
        public string AddDateHijri { get; set; }

        /// <summary>
        /// Uses the same pattern as EmployeeId: Range(1, Int32.MaxValue) turns the default 0 into a
        /// "TrackCode required" error.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }

        /// <summary>
        /// Non-nullable, so Required never fires; an unset value stays DateTime.MinValue and passes
        /// validation.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "ChangeDayoffDateLabel")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
		[Required(ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "ChangeDayoffDateRequired")]
		public DateTime RequestDate { get; set; }

        /// <summary>
        /// Nullable, unlike RequestDate, so Required does reject a missing new rest date.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "NewRestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "NewRestDateRequired")]
        public DateTime? NewRestDate { get; set; }

		/// <summary>
		/// Required rejects null or empty, and HijriDate checks the format of any other value, with
		/// its message taken from ValidationMessageRes.
		/// </summary>
		[Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "NewRestDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "NewRestDateHijriRequired")]
        
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string NewRestDateHijri { get; set; }

        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }
        public bool? Closed { get; set; }

        /// <summary>
        /// Validated the same way as NewRestDateHijri: required, then checked by HijriDate.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "ChangeDayoffDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ChangeDayoffRequestRes), ErrorMessageResourceName = "ChangeDayoffDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        public int SignatureApprove { get; set; }

        /// <summary>
        /// 2147483647 is Int32.MaxValue, so this length check does not limit Notes in practice.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "NotesLabel")]
        [MaxLength(2147483647)]
        public string Notes { get; set; }

        public string UserPendingName { get; set; }
        public long ChangeDayoffRequestSignatureId { get; set; }
        [Display(ResourceType = typeof(Resources.ChangeDayoffRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        public bool HaveAnyApproval { get; set; }

        public string Comment { get; set; }
        public bool CantEdit { get; set; }

        /// <summary>
        /// Starts as an empty list from the constructor, unlike
        /// ChangeDayoffRequestSignatureCodeNavigation, which holds the same element type but begins
        /// null.
        /// </summary>
        public List<ChangeDayoffRequestSignatureModel> ChangeDayoffRequestSignatures { get; set; }
        public string PendingUserName { get; set; }
		
		/// <summary>
		/// The navigation properties are virtual, so a derived type can override them; none is
		/// initialized here.
		/// </summary>
		public virtual ApiEmployeeModel Employees { get; set; }
        public virtual SecurityUserModel SecurityUser { get; set; }
        public virtual SecurityUserModel SecurityUser2 { get; set; }
        public virtual ApiRequestStatusModel WF_RequestStatus { get; set; }
        public virtual ApiTrackModel WF_Track { get; set; }
        public virtual ICollection<ChangeDayoffRequestSignatureModel> ChangeDayoffRequestSignatureCodeNavigation { get; set; }
    }
}
