/*
 * Holds the input for adding an overtime request: event details, cost figures, audit and approval
 * fields, and a list of per-employee overtime lines. Validation is declared with data annotations
 * whose labels and error texts come from the OverTimeRequestRes resources. A validator such as MVC
 * model binding then checks required fields, lengths and ranges before the values are used. The
 * constructor creates an empty employee list, so the object starts with a usable collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class OverTimeRequestAddModel
    {
        public Int64 OverTimeRequestId { get; set; }
        /// <summary>
        /// Required rejects null, empty or whitespace-only text, and MaxLength allows at most 150
        /// characters, so a 151-character name fails with EventNameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventNameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventNameRequired"),
            MaxLength(150, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventNameExceededMaxLength")]
        public string EventName { get; set; }

        /// <summary>
        /// The type is nullable, so an unselected value arrives as null and fails Required; Range
        /// then rejects zero and negatives, so a code of 0 fails with EventTypeRange while 1
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventTypeRequired"),
         Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventTypeRange")]
        public Int32? EventTypeCode { get; set; }
        public string EventTypeName { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventLocationLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }
        /// <summary>
        /// Range ignores null, so an empty guest count passes; a set value must lie between 0 and
        /// 32767, the largest Int16.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "GuestCountLabel")]
        [Range(0, Int16.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "GuestCountRange")]
        public Int16? GuestCount { get; set; }
        /// <summary>
        /// The lower bound of 0.01 makes zero revenue invalid while leaving null allowed, because
        /// Range only checks non-null values.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "ExpectedRevenueLabel")]
        [Range(0.01, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "ExpectedRevenueRange")]
        public decimal? ExpectedRevenue { get; set; }
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "RequiredHoursLabel")]
        [Range(0, Int16.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "RequiredHoursRange")]
        public double? RequiredHours { get; set; }
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "TotalCostLabel")]
        public double? TotalCost { get; set; }
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "RequiredStaffCountLabel")]
        [Range(0, Int16.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "RequiredStaffCountRange")]
        public Int16? RequiredStaffCount { get; set; }

        /// <summary>
        /// The record, approval and type fields below carry no validation attributes, so nothing in
        /// this class restricts their values.
        /// </summary>
        public int RecordAddBy { get; set; }

        public DateTime RecordAddDate { get; set; }
        public string AddDateHijri { get; set; }

        public byte DepartmentApproval { get; set; }

        public byte HRApproval { get; set; }

        public byte MainType { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(255, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// Required makes the requesting section mandatory; an empty string fails because empty
        /// strings are not allowed by default.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "SectionCodeRequestLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "SectionCodeRequestRequired")]
        public string SectionCodeRequest { get; set; }
        public int TrackCode { get; set; }
        public List<OvertimeRequestEmployeeModel> OvertimeRequestEmployees { get; set; }

        public OverTimeRequestAddModel()
        {
            // Creating the list here gives a new model an empty collection rather than null, so
            // code can add employee lines without a null check.
            this.OvertimeRequestEmployees = new List<OvertimeRequestEmployeeModel>();
        }

    }
}
