/*
 * Pairs a finger area's nullable code with its name, area code and a short name of at most 20
 * characters.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class FingerAreaCodeAndShortNameModel : IAuditModel
    {
        public int? FingerAreaCode { get; set; }
        public string Name { get; set; }
        public string AreaCode { get; set; }
        /// <summary>
        /// A 21-character short name fails validation, while a null short name passes the length
        /// check.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "ShortNameLabel")]
        [MaxLength(20, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "ExceededMaxLength")]
        public string ShortName { get; set; }
    }
}
