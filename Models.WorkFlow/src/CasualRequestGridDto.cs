/*
 * Flattened grid row for casual requests: a subset of the request fields plus the display names
 * and flags a list view needs, with no navigation objects. Its annotations repeat those on
 * ApiCasualRequestModel, so labels, date formats and messages match the detail form.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class CasualRequestGridDto
    {
        /// <summary>
        /// Nullable, so null stands for a row that has no request code.
        /// </summary>
        public int? CasualRequestCode { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventDateFromLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateFromRequired")]
        public DateTime EventDateFrom { get; set; }

        /// <summary>
        /// The type allows null, but Required rejects a null end date whenever this row is
        /// validated.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventDateToLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateToRequired")]
        public DateTime? EventDateTo { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventLocationLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventLocationRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        /// <summary>
        /// At least 1 when validated; null fails Required.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "AttendeesCountLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "AttendeesCountRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "AttendeesCountRange")]
        public int? AttendeesCount { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }


        /// <summary>
        /// Approval states as display text, so the grid shows names without looking up codes.
        /// </summary>
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }

        /// <summary>
        /// Nullable bool, so null stays distinct from false.
        /// </summary>
        public bool? Closed { get; set; }

        public byte MainType { get; set; }

        public bool TrackCanceledExist { get; set; }

        public string PendingUserName { get; set; }

    }
}
