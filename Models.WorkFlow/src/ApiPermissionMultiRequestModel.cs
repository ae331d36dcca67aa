/*
 * Carries one permission request for an employee together with a list of
 * ApiPermissionRequestDetails entries, so a single submission can hold several detail items under
 * shared values such as the permission type, track, year, period and reason. Validation is
 * attribute-only, and Display attributes pull localized labels from resource classes. An
 * attachment can be given either as AttachementFilePath or as the Filebase64 string.
 */
using Models.Base.Resources;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.Base;


namespace Models.WorkFlow
{
    public class ApiPermissionMultiRequestModel : IAuditModel
    {
        public long? PermissionRequestId { get; set; }
        /// <summary>
        /// Required can never fail on a non-nullable byte, so the Range minimum of 1 is what
        /// rejects the default 0. Both attributes report the same PermissionTypeRequired message.
        /// Every byte from 1 to 255 passes.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        public byte TimePermissionCode { get; set; }

        /// <summary>
        /// As with the permission type, only the Range check catches an unset EmployeeId of 0.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public int AddBy { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AddDate { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        [Display(ResourceType = typeof(CommonRes), Name = "File")]
        public string AttachementFilePath { get; set; }
        public string Filebase64 { get; set; }
        public string AddDateHijri { get; set; }
        public Int16 PYear { get; set; }
        public byte Period { get; set; }
        /// <summary>
        /// A MaxLength of Int32.MaxValue admits any string length .NET can hold, so in practice it
        /// only attaches the localized message.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "CommentLabel")]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Reason { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null until a caller or deserializer
        /// assigns it.
        /// </summary>
        public List<ApiPermissionRequestDetails> ApiPermissionRequestDetails { get; set; }
    }
}
