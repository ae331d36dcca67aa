/*
 * Describes one vote setting, marked for the dbo.VoteSettings table with VoteSettingID as its key.
 * It holds an employee count, an optional year, a start and end given both as Gregorian dates and
 * as Hijri strings, and a candidacy setup code and type. Validation requires each date form, runs
 * the HijriDate check on the strings, and compares ToDate with FromDate through GreaterDate. The
 * two name fields carry display text only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.Common
{
    [Table("VoteSettings", Schema = "dbo")]
    [PrimaryKey("VoteSettingID")]
    public class VoteSettingModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so the model can exist before a key value is assigned.
        /// </summary>
        public int? VoteSettingID { get; set; }

        /// <summary>
        /// This label comes from VotingCandidateRes, while the rest of the class uses
        /// CandidacySetupRes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.VotingCandidateRes), Name = "EmployeeCountLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.VotingCandidateRes), ErrorMessageResourceName = "EmployeeCountRequired")]
        public int EmployeeCount { get; set; }

        [Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "YearLabel")]
        public int? Year { get; set; }

        /// <summary>
        /// Nullable with Required, so an unset date fails. The format also applies in edit mode,
        /// writing four-digit year, month and day separated by hyphens, the form HTML date inputs
        /// read.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "FromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CandidacySetupRes), ErrorMessageResourceName = "FromDateRequired")]
        public System.DateTime? FromDate { get; set; }

        /// <summary>
        /// The Hijri form is a separate required string that is checked by HijriDate and not
        /// derived from FromDate.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "FromDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CandidacySetupRes), ErrorMessageResourceName = "FromDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string FromDateHijri { get; set; }

        /// <summary>
        /// GreaterDate finds FromDate through the string given in EarlierDateField, so renaming
        /// FromDate requires changing that string too.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "ToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CandidacySetupRes), ErrorMessageResourceName = "ToDateRequired")]
        [GreaterDate(EarlierDateField = "FromDate", EnableEquality = true, ErrorMessageResourceType = typeof(Resources.CandidacySetupRes), ErrorMessageResourceName = "ToDateGreaterThanFromDate")]
        public System.DateTime? ToDate { get; set; }

        [Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "ToDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CandidacySetupRes), ErrorMessageResourceName = "ToDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string ToDateHijri { get; set; }

        /// <summary>
        /// Nullable with Required, so an unset value fails, reported under the
        /// CandidacyTypeRequired message key.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "MsgCandidacySetup")]
        [Required(ErrorMessageResourceType = typeof(Resources.CandidacySetupRes), ErrorMessageResourceName = "CandidacyTypeRequired")]
        public int? CandidacySetupCode { get; set; }

        /// <summary>
        /// A non-nullable int with no Required, so it defaults to 0 when not set.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CandidacySetupRes), Name = "CandidacyTypeLabel")]
        public int CandidacyTypeCode { get; set; }

        /// <summary>
        /// Display names only, with no validation.
        /// </summary>
        public string CandidacySetupName { get; set; }
        public string CandidacyTypeName { get; set; }
    }
}
