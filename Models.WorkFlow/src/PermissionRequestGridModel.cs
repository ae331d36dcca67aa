/*
 * Flat row shape for listing permission requests in a grid, pairing raw codes with their display
 * names and carrying flags about approval and tracking state. Its Display attributes fetch column
 * labels from the permission-request resources, and its Required and Range attributes let the same
 * object be validated. No property is computed; whoever builds the row fills every value.
 */
using Models.WorkFlow;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;


namespace Models.WorkFlow
{
    public class PermissionRequestGridModel
    {

        /// <summary>
        /// Nullable, unlike EmployeeId below, so a row may carry no request id.
        /// </summary>
        public Nullable<long> PermissionRequestId { get; set; }


        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionStatusLabel")]
        public string PermissionStatus { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionTypeLabel")]
        public string PermissionType { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionsDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionsDateRequired")]
        public DateTime PermissionsDate { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }

        /// <summary>
        /// Range 1 to Int32.MaxValue on a byte in effect means 1 to 255, so a code of 0 fails with
        /// the required message.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        public byte TimePermissionCode { get; set; }

        /// <summary>
        /// Raw approval code; DepartmentApprovalName below carries its display text, and the two
        /// are set independently.
        /// </summary>
        public byte DepartmentApproval { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        public byte HRApproval { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AddDate { get; set; }

        public int AddBy { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// Set by the row's builder; nothing here derives it from the approval codes.
        /// </summary>
        public bool HaveAnyApproval { get; set; }

        /// <summary>
        /// Nullable, so a row can be open, closed or carry no value at all.
        /// </summary>
        public Nullable<bool> Closed { get; set; }

        public byte MainType { get; set; }

        public string UserPendingName { get; set; }
        public bool TrackCanceledExist { get; set; }

        public bool IsEdit { get; set; }

    }
}
