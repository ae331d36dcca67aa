/*
 * Describes a lighter record of one resignation request: a subset of the request fields plus
 * display text such as EmployeeName, ResignationName and the approval names. For the fields it
 * shares with the full request models, it repeats their DataAnnotations rules, so validating a
 * record checks EmployeeCode, ResignationDate, Comment and ResignationCode the same way.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ResignationRequestGridModel
    {

        /// <summary>
        /// Required and a Range from 0 to byte.MaxValue together accept every byte, so this field
        /// cannot fail validation.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationReasonLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        [Range(0, byte.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationReasonRequired")]
        public byte ResignationCode { get; set; }
        /// <summary>
        /// The Range from 1 is what catches an unset 0, because Required never fails on an int.
        /// </summary>
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationDateLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "ResignationDateRequired")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ResignationDate { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "PostingDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? PostingDate { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "ResignationReasonLabel")]
        public string ResignationName { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.ResignationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        [Display(ResourceType = typeof(Resources.ResignationRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        /// <summary>
        /// This is a bool here but a byte on ApiResignationRequestModel and
        /// ResignationRequestModel, so copying between them needs an explicit conversion.
        /// </summary>
        public bool MainType { get; set; }
        public string UserPendingName { get; set; }
        public string DisclaimerApprovalState { get; set; }
        public string DisclaimerApprovalName { get; set; }
        public bool TrackCanceledExist { get; set; }
        /// <summary>
        /// Non-nullable here, while both full request models use int?, so a missing code must
        /// become some int value when it is copied into this record.
        /// </summary>
        public int ResignationRequestCode { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// Only this record type has this flag; none of the other request models declares it.
        /// </summary>
        public bool IsEdit { get; set; }
    }

}
