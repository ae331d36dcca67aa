/*
 * Captures a publication request. Status, type, title and publisher country are required, while
 * status date, identifiers, impact factor, publisher, link, Scopus category and author order are
 * optional. Labels and messages come from PublicationRequestRes. Navigation properties can carry
 * the status, type, author order, country and master request records that match the codes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Academic Publication Model
    /// </summary>
    public class AcademicPublicationModel
    {
        /// <summary>
        /// A non-nullable int that defaults to 0 until set.
        /// </summary>
        public int MasterRequestCode { get; set; }

        /// <summary>
        /// Required without Display, so the error text comes from the resource entry, while any
        /// framework-generated label falls back to the property name.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(AcademicResources.PublicationRequestRes.PublicationStatusRequired), ErrorMessageResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public int? PublicationStatusCode { get; set; }

        [Display(Name = nameof(AcademicResources.PublicationRequestRes.PublicationStatusDateLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public DateTime? PublicationStatusDate { get; set; }

        [Required(ErrorMessageResourceName = nameof(AcademicResources.PublicationRequestRes.PublicationTypeRequired), ErrorMessageResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public int? PublicationTypeCode { get; set; }

        [Display(Name = nameof(AcademicResources.PublicationRequestRes.PublicationTitleLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.PublicationRequestRes.PublicationTitleRequired), ErrorMessageResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public string PublicationTitle { get; set; }

        /// <summary>
        /// Typed Guid?, so only text that parses as a GUID can be stored; other input fails to
        /// convert.
        /// </summary>
        [Display(Name = nameof(AcademicResources.PublicationRequestRes.PatentUniqueNumberLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public Guid? PatentUniqueNumber { get; set; }

        [Display(Name = nameof(AcademicResources.PublicationRequestRes.DOILabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public string DOI { get; set; }

        /// <summary>
        /// A double allows fractional factors such as 3.25. There is no range attribute, so
        /// negative values also pass.
        /// </summary>
        [Display(Name = nameof(AcademicResources.PublicationRequestRes.ImpactFactorLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public double? ImpactFactor { get; set; }

        [Display(Name = nameof(AcademicResources.PublicationRequestRes.PublicationTypeTitleLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public string PublicationTypeTitle { get; set; }

        [Display(Name = nameof(AcademicResources.PublicationRequestRes.PublisherLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public string Publisher { get; set; }

        /// <summary>
        /// Labelled with the publisher-country resource entry; CountryCodeNavigation carries the
        /// matching country record from the basic data models.
        /// </summary>
        [Display(Name = nameof(AcademicResources.PublicationRequestRes.PublisherCountryCodeLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.PublicationRequestRes.PublisherCountryRequired), ErrorMessageResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public int? CountryCode { get; set; }

        /// <summary>
        /// Has no navigation property in this class. AcademicScopusCategoryModel holds a field of
        /// the same name.
        /// </summary>
        public int? ScopusCategoryCode { get; set; }

        /// <summary>
        /// PublicationLink and DOI are free text with no URL or format attribute.
        /// </summary>
        [Display(Name = nameof(AcademicResources.PublicationRequestRes.PublicationLinkLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public string PublicationLink { get; set; }

        [Display(Name = nameof(AcademicResources.PublicationRequestRes.AuthorOrderLabel), ResourceType = typeof(AcademicResources.PublicationRequestRes))]
        public int? AuthorOrderCode { get; set; }

        public virtual Models.WorkFlow.ApiDto.ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }

        public virtual AcademicPublicationStatusModel PublicationStatusCodeNavigation { get; set; }

        public virtual AcademicPublicationTypeModel PublicationTypeCodeNavigation { get; set; }

        public virtual AcademicAuthorOrderModel AuthorOrderCodeNavigation { get; set; }

        public virtual Models.BasicData.CountryModel CountryCodeNavigation { get; set; }
    }
}
