/*
 * Flat row shape for a signer's grid, combining the permission request's fields with the current
 * signature's id, approval value and comment. Labels come from the permission-request resources,
 * except for the reason field, which borrows the vacation-request resources. IsInverse is a plain
 * stored flag here, whereas the API signature model computes it from its inverse comment, so
 * whoever fills this row decides its value.
 */
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;


namespace Models.WorkFlow
{
    public class PermissionRequestSignatureGridModel
    {

        public Nullable<long> PermissionRequestId { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// As in the request grid, Range 1 to Int32.MaxValue on a byte admits 1 to 255 and rejects
        /// 0.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        public byte TimePermissionCode { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionTypeLabel")]
        public string PermissionType { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }

        /// <summary>
        /// Required only tests for null, so on an int it accepts any value, including 0.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public int TotalMinutes { get; set; }

        public byte DepartmentApproval { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        public byte HRApproval { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AddDate { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionsDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionsDateRequired")]
        public DateTime PermissionsDate { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionStatusLabel")]
        public string PermissionStatus { get; set; }

        /// <summary>
        /// The MaxLength limit is Int32.MaxValue, so any string whose length fits in an int passes;
        /// its messages come from the vacation-request resources.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "CommentLabel")]
        [MaxLength(2147483647, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Reason { get; set; }

        public bool HaveAnyApproval { get; set; }

        /// <summary>
        /// An int here, while the signature models keep their approval value in a byte named
        /// Approved.
        /// </summary>
        public int SignatureApprove { get; set; }

        /// <summary>
        /// Identifies the signature row this grid line acts on, while PermissionRequestId
        /// identifies the request itself.
        /// </summary>
        public long PermissionRequestSignatureId { get; set; }

        public string SignatureComment { get; set; }

        public string SectionCode { get; set; }

        public byte MainType { get; set; }

        public bool IsInverse { get; set; }

    }
}
