/*
 * A flat listing row for an air ticket request. It holds codes next to already-resolved display
 * names such as DepartmentApprovalName, AirTicketConditionName and the airline names. It has no
 * navigation properties and no behavior, so whatever fills it must supply those names itself.
 */
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class AirTicketRequestGridModel
    {
        public int? AirTicketRequestCode { get; set; }

        /// <summary>
        /// Range(1, int.MaxValue) rejects the default 0, which gives the EmployeeCodeRequired
        /// message when no employee is set.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "EmployeeCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "EmployeeCodeRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// The raw approval value is stored as a byte, and DepartmentApprovalName beside it carries
        /// the text shown for it.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }
        public string DepartmentApprovalName { get; set; }

        /// <summary>
        /// This format shows the date only, so the time part of CreationDate does not appear on
        /// display.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        /// <summary>
        /// MaxLength(int.MaxValue) admits any string .NET can hold, so in practice the comment
        /// length is not limited here.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceName = "CommentExceededMaxLength", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public string Comment { get; set; }

        public bool HaveAnyApproval { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }

        /// <summary>
        /// The ticket period dates are shown without time, in the same format the request model
        /// uses.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketFromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceName = "AirTicketFromDateRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public DateTime TicketFromDate { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceName = "AirTicketToDateRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public DateTime TicketToDate { get; set; }

        public string AirTicketConditionName { get; set; }
        public string GoingAirlineName { get; set; }
        public string BackAirlineName { get; set; }
        public bool TrackCanceledExist { get; set; }
        public string UserPendingName { get; set; }
    }
}
