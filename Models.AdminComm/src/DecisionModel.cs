/*
 * Holds the data for an administrative decision record mapped to table AC_Decision, together with
 * two lighter types used to filter decision lists. DecisionModel combines stored columns,
 * display-only names filled from related tables, and child lists for files, authorities and
 * locations. Validation runs in two layers: the per-property data-annotation attributes check each
 * field alone, and Validate adds a cross-field check between the main authority and the additional
 * authority list. DecisionEncode is computed on every read from four other properties, so it
 * always reflects their current values and is never set directly.
 */
using Models.Base;
using Models.Base.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Models.AdminComm
{
    /// <summary>
    /// Identity key is nullable so a new, unsaved decision can carry null until the database
    /// assigns a code.
    /// </summary>
    [PrimaryKey("DecisionCode")]
    [Table("AC_Decision", Schema = "dbo")]
    public class DecisionModel : IAuditModel, IValidatableObject
    {
        public int? DecisionCode { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "DecisionSerialLabel")]
        public string DecisionSerial { get; set; }

        /// <summary>
        /// Required on a non-nullable byte never fails, because the value always exists (default
        /// 0); the usable range is 0 to 255.
        /// </summary>
        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "DecisionYearLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "DecisionYearRequired")]
        public byte DecisionYear { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "DecisionTypeSerialLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "DecisionTypeSerialRequired")]
        public string DecisionTypeSerial { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "LocationCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "LocationCodeRequired")]
        public byte LocationCode { get; set; }

        /// <summary>
        /// Because the property is a non-nullable int, Required alone always passes; the Range
        /// check is what rejects the default 0 and any negative value, and it reuses the same
        /// "required" message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "AuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "AuthorityRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "AuthorityRequired")]
        public int AuthorityCode { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "DecisionEncodeLabel")]
        public string DecisionEncode
        {
            get
            {
                // Returns an empty string whenever DecisionSerial is null, empty or whitespace;
                // otherwise it joins location, type serial, year and serial with no separator,
                // e.g. LocationCode 3, DecisionTypeSerial "AB", DecisionYear 45, DecisionSerial
                // "12" gives "3AB4512".
                return string.IsNullOrWhiteSpace(DecisionSerial) ? string.Empty :
                    LocationCode + "" + DecisionTypeSerial + "" + DecisionYear + "" + DecisionSerial;


            }

        }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "DecisionDateLabel")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "DecisionDateRequired")]
        public DateTime DecisionDate { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "DecisionDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "DecisionDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string DecisionDateHijri { get; set; }

        /// <summary>
        /// Subject is limited to 150 characters; longer input fails validation with its own
        /// message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "SubjectLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "SubjectRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "SubjectExceededMaxLength")]
        public string Subject { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "BodyLabel")]
        public string Body { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "DecisionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionRes), ErrorMessageResourceName = "DecisionTypeRequired")]
        public int DecisionTypeCode { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "CreationDateLabel")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime CreationDate { get; set; }

        public string CreationDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "ModifiedByLabel")]
        public int? ModifiedBy { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionRes), Name = "ModificationDateLabel")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? ModificationDate { get; set; }

        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// These name properties are display values looked up elsewhere and carry no validation
        /// attributes.
        /// </summary>
        public string DecisionTypeName { get; set; }

        public string CreatedByName { get; set; }

        public string ModifiedByName { get; set; }

        public string AuthorityName { get; set; }

        public List<DecisionFileModel> DecisionFiles { get; set; }

        public List<DecisionAuthorityModel> DecisionAuthorities { get; set; }

        public List<DecisionLocationModel> DecisionLocations { get; set; }

        /// <summary>
        /// Only DecisionAuthorities and DecisionFiles start as empty lists; DecisionLocations stays
        /// null until assigned.
        /// </summary>
        public DecisionModel()
        {
            DecisionAuthorities = new List<DecisionAuthorityModel>();
            DecisionFiles = new List<DecisionFileModel>();
        }

        public bool IsDraft { get; set; }

        public string NotificationUrl { get; set; }

        /// <summary>
        /// Runs after the attribute checks pass; DecisionAuthorities must not be null here, or
        /// enumerating it throws.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Yields one error when the main AuthorityCode also appears among the additional
            // authorities, e.g. AuthorityCode 7 with list codes {4, 7} fails, while {4, 9} passes;
            // the error is attached to the AuthorityCode field so the form shows it there.
            if (this.DecisionAuthorities.Select(p => p.AuthorityCode).Contains(this.AuthorityCode))
            {
                yield return
                    new ValidationResult(Resources.DecisionRes.AuthorityDuplicatedLabel, new[] { "AuthorityCode" });
            }

        }
    }


    /// <summary>
    /// Carries the filter values for a decision list on top of the QuickSearchModel base; every
    /// criterion is nullable or a reference type, so any of them can be left unset.
    /// </summary>
    public class DecisionSearch : QuickSearchModel
    {

        public string SrchDecisionSerial { get; set; }

        public string SrchSubject { get; set; }

        /// <summary>
        /// SrchDecisionDate and SrchToDecisionDate are two separate nullable dates, so either one,
        /// both or neither may be supplied.
        /// </summary>
        public DateTime? SrchDecisionDate { get; set; }

        public DateTime? SrchToDecisionDate { get; set; }

        public int? SrchDecisionTypeCode { get; set; }

        public byte? SrchLocationCode { get; set; }

        public List<int> MyAuthoritiesIdz { get; set; }

    }

    /// <summary>
    /// Small filter that pairs an optional decision code with the list of location codes belonging
    /// to the user.
    /// </summary>
    public class DecisionCustomSearch
    {

        public int? DecisionCode { get; set; }
        public List<byte> UserLocations { get; set; }
    }

}
