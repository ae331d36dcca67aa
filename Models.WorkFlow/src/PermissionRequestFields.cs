/*
 * Extends RequestFields with permission-specific values for display, each labelled from a
 * PermissionRequestRes resource key. Every value, including the dates, times and minute count, is
 * a preformatted string, so whoever fills this object decides the formatting and no numeric or
 * date checking happens here.
 */
using Models.BasicData;
using Models.Personal;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class PermissionRequestFields : RequestFields
    {
        /// <summary>
        /// PermissionDate and PermissionDateEn are separate strings under separate label keys, and
        /// nothing here keeps them consistent.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "DatePermissionArabicLabel")]
        public string PermissionDate { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "DatePermissionEnglishLabel")]
        public string PermissionDateEn { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        public string FromTime { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        public string ToTime { get; set; }
        /// <summary>
        /// TotalMinutes is text, so it is neither checked nor calculated from FromTime and ToTime.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "MinutesLabel")]
        public string TotalMinutes { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermTypeNameLabel")]
        public string PermissionTypeName { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermTypeNameLabelAr")]
        public string PermissionTypeNameAr { get; set; }

    }
}
