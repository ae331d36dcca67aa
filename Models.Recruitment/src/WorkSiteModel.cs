/*
 * Maps a work site to Rec_WorkSite and inherits audit fields from Audit. It has validated names,
 * address, country and city, an optional postal code, a location code, and references to its city
 * and country records. Labels and error messages come from WorkSiteRes.
 */
using Models.Base;
using Models.Common;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.Recruitment
{
    [Table("Rec_WorkSite", Schema = "dbo")]
    [PrimaryKey("WorkSiteCode")]
    public class WorkSiteModel : Audit, IAuditModel
    {
        public int? WorkSiteCode { get; set; }

        /// <summary>
        /// Names allow up to 150 characters, more than the 100 used by the other lookup models
        /// here, so a name of 151 characters fails with NameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(WorkSiteRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(WorkSiteRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Required but with no MaxLength, so an address of any length passes as long as it is not
        /// blank.
        /// </summary>
        [Display(ResourceType = typeof(WorkSiteRes), Name = "WorkSiteAddressLabel")]
        [Required(ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "WorkSiteAddressRequired")]
        public string WorkSiteAddress { get; set; }

        /// <summary>
        /// Optional, with no length or format check.
        /// </summary>
        [Display(ResourceType = typeof(WorkSiteRes), Name = "PostalCodeLabel")]
        public string PostalCode { get; set; }
        /// <summary>
        /// Required on a non-nullable int never fails, since the value is never null; Range
        /// rejects a zero country or city code.
        /// </summary>
        [Display(ResourceType = typeof(WorkSiteRes), Name = "CountryLabel")]
        [Required(ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "CountryRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "CountryRequired")]
        public int CountryCode { get; set; }

        /// <summary>
        /// Uses the same pairing as CountryCode: a city code of 0 fails Range, which also reports
        /// CityRequired.
        /// </summary>
        [Display(ResourceType = typeof(WorkSiteRes), Name = "CityLabel")]
        [Required(ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "CityRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(WorkSiteRes), ErrorMessageResourceName = "CityRequired")]
        public int CityCode { get; set; }
        /// <summary>
        /// Has no validation, so 0 is accepted.
        /// </summary>
        public byte LocationCode { get; set; }
        /// <summary>
        /// Navigation objects for the city and country codes; nothing in this model sets them.
        /// </summary>
        public CityModel CityNavigation { get; set; }
        public CountryModel CountryNavigation { get; set; }

    }
}
