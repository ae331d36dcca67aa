/*
 * Maps an authority delegation row in AC_AuthorityDelegation and validates it at two levels.
 * Attributes on each field check presence, a positive code range and date order, with messages
 * taken from AuthorityDelegationRes. The Validate method then adds a whole-object rule that an
 * authority cannot delegate to itself. Audit columns and display-only names travel with the row.
 */
using Models.AdminComm.Resources;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    /// <summary>
    /// The key is nullable, so a delegation that has no code assigned yet can be represented.
    /// </summary>
    [Table("AC_AuthorityDelegation", Schema = "dbo")]
    [PrimaryKey("DelegationCode")]
    public class AuthorityDelegationModel : IAuditModel, IValidatableObject
    {
        #region Primary Key

        public int? DelegationCode { get; set; }

        #endregion Primary Key

        #region Data Fields

        /// <summary>
        /// Range rejects 0 and negatives and reports the same AuthorityRequired message as a
        /// missing value; for example a code of 0 fails and 1 passes.
        /// </summary>
        [Display(ResourceType = typeof(AuthorityDelegationRes), Name = "AuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityDelegationRes), ErrorMessageResourceName = "AuthorityRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(AuthorityDelegationRes), ErrorMessageResourceName = "AuthorityRequired")]
        public int AuthorityCode { get; set; }

        /// <summary>
        /// Same checks as AuthorityCode, reported under the DelegatedAuthority messages; Validate
        /// also compares this field with AuthorityCode.
        /// </summary>
        [Display(ResourceType = typeof(AuthorityDelegationRes), Name = "DelegatedAuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityDelegationRes), ErrorMessageResourceName = "DelegatedAuthorityRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(AuthorityDelegationRes), ErrorMessageResourceName = "DelegatedAuthorityRequired")]
        public int DelegatorAuthorityCode { get; set; }

        /// <summary>
        /// The format string renders the date as a four-digit year, a two-digit month and a
        /// two-digit day joined by hyphens, both for display and in edit inputs.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Display(ResourceType = typeof(AuthorityDelegationRes), Name = "FromDateLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityDelegationRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// GreaterDate is set to compare against FromDate with EnableEquality, so a ToDate on the
        /// same day as FromDate is meant to pass, while an earlier ToDate reports
        /// MsgToDateLessThanFromDate.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Display(ResourceType = typeof(AuthorityDelegationRes), Name = "ToDateLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityDelegationRes), ErrorMessageResourceName = "ToDateRequired")]
        [GreaterDate(EnableEquality = true, EarlierDateField = "FromDate", ErrorMessageResourceType = typeof(AuthorityDelegationRes), ErrorMessageResourceName = "MsgToDateLessThanFromDate")]
        public DateTime ToDate { get; set; }

        #endregion Fields

        #region For Auditing

        public int RowStatusCode { get; set; }
        public int CreatedBy { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }

        #endregion

        #region Custom Properties

        public string AuthorityName { get; set; }

        public string DelegatedAuthorityName { get; set; }

        public string CreatorName { get; set; }
        #endregion

        #region For Model Level ModelState Validation

        /// <summary>
        /// Model-level check run as an iterator: it yields nothing when the two codes differ and
        /// exactly one result when they match, for example AuthorityCode 7 with
        /// DelegatorAuthorityCode 7.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (AuthorityCode == DelegatorAuthorityCode)
            {
                // The error is attached to DelegatorAuthorityCode, so it shows beside that field
                // rather than as a model-wide message.
                yield return new ValidationResult(AuthorityDelegationRes.MsgAuthorityAndDelegatorShouldNotBeSame, new[] { "DelegatorAuthorityCode" });
            }
        }

        #endregion
    }
}
