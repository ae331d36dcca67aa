/*
 * Branch record holding display names, the database and server names it carries, a display color,
 * a group code and a rooms count. Validation comes from data annotations with texts from
 * BranchRes. Both names, DataBaseName, ServerName and BranchColor are required, and all of these
 * except BranchColor are capped at 100 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard
{
    public class BranchModel
    {
        /// <summary>
        /// BranchCode and BranchId are both nullable and independent, so either can be set without
        /// the other.
        /// </summary>
        public int? BranchCode { get; set; }
        public int? BranchId { get; set; }

        [Display(ResourceType = typeof(Resources.BranchRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resources.BranchRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Going past 100 characters here, and on ServerName, reports the
        /// Arabic_NameExceededMaxLength message, which is the same text used for Arabic_Name.
        /// </summary>
        [Display(ResourceType = typeof(Resources.BranchRes), Name = "DataBaseLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "DataBaseRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string DataBaseName { get; set; }

        [Display(ResourceType = typeof(Resources.BranchRes), Name = "ServerNameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "ServerNameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string ServerName { get; set; }

        /// <summary>
        /// Required but with no length cap, unlike the other text fields.
        /// </summary>
        [Display(ResourceType = typeof(Resources.BranchRes), Name = "BranchColorLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "BranchColorRequired")]
        public string BranchColor { get; set; }

        /// <summary>
        /// A plain int, so a branch with no group set reads as group code 0.
        /// </summary>
        public int BranchGroupCode { get; set; }

        public int RoomsCount { get; set; }
    }
}
