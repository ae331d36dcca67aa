/*
 * Maps a letter type lookup to dbo.WF_letterTypes, keyed by letterTypeCode. It has required
 * English and Arabic names, Audit_-prefixed audit fields, an IsShowAccordingFinancial flag and an
 * optional report name, with labels and messages from NewHireRequestRes.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_letterTypes", Schema = "dbo")]
    [PrimaryKey("letterTypeCode")]
    public class letterTypeModel : IAuditModel
    {
        public int? letterTypeCode { set; get; }

        /// <summary>
        /// Null or empty fails Required, and anything over 150 characters fails MaxLength;
        /// Arabic_Name has the same rules.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }


        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// The creator id and both modifier fields are nullable, while Audit_CreationDate is not.
        /// </summary>
        public int? Audit_CreatedBy { get; set; }


        public System.DateTime Audit_CreationDate { get; set; }


        public int? Audit_ModifiedBy { get; set; }

        public System.DateTime? Audit_ModificationDate { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LabelIsShowAccordingFinancial")]
        public bool IsShowAccordingFinancial { get; set; }

        /// <summary>
        /// Optional: null passes because MaxLength skips null values, but a 51-character name fails
        /// the 50-character limit.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "LabelReportName")]
        [MaxLength(50, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "LabelReportNameExceededMaxLength")]
        public string ReportName { get; set; }

    }
}
