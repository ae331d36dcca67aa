/*
 * Describes a document type with English and Arabic names, a serial, a central code, audit fields
 * and two flags for new hire requests. Screen labels come from the WFCommonRes and
 * PersonalCommonRes resource classes through Display attributes.
 */
using Models.Base;
using Models.Personal.Resources;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class DocumentsTypeModel
    {
        /// <summary>
        /// Nullable, so a document type object can exist without a code.
        /// </summary>
        public Nullable<int> DocumentTypeCode { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "NameLabel")]
        public string Name { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "Arabic_NameLabel")]
        public string Arabic_Name { get; set; }
        public DateTime? MDT { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// Modification fields are nullable while the creation fields are not, so a record that was
        /// never changed leaves them empty.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        [Display(ResourceType = typeof(PersonalCommonRes), Name = "SerialLabel")]
        public string Serial { get; set; }
        public int? CentralCode { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "ShowInNewHireRequestLabel")]
        public bool ShowInNewHireRequest { get; set; }
        /// <summary>
        /// Set independently of ShowInNewHireRequest; this class does not tie the two flags
        /// together.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "MandatoryInNewHireRequestLabel")]
        public bool MandatoryInNewHireRequest { get; set; }
    }
}
