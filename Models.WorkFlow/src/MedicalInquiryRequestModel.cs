/*
 * Describes a medical inquiry request. The entity holds the medical authority name and a Gregorian
 * date span, with Hijri text copies, under an optional master request code. The grid type repeats
 * these values on the shared request grid row. Labels and required messages come from
 * MedicalInquiryRequestRes.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ResCommon = Models.WorkFlow.Resources.MedicalInquiryRequestRes;

namespace Models.WorkFlow
{

    #region MedicalInquiryRequestModel
    public class MedicalInquiryRequestModel
    {
        public int? MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "MedicalAuthorityNameLabel")]
        [Required(ErrorMessageResourceType = typeof(ResCommon), ErrorMessageResourceName = "MedicalAuthorityNameRequired")]
        public string MedicalAuthorityName { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "FromDateLabel")]
        [Required(ErrorMessageResourceType = typeof(ResCommon), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime FromDate { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "ToDateLabel")]
        [Required(ErrorMessageResourceType = typeof(ResCommon), ErrorMessageResourceName = "ToDateRequired")]
        public DateTime ToDate { get; set; }

        /// <summary>
        /// The Hijri dates are plain text with no validation, so no attribute here keeps them in
        /// step with FromDate and ToDate.
        /// </summary>
        public string FromDateHijri { get; set; }
        public string ToDateHijri { get; set; }
        public virtual ApiDto.ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
    #endregion

    #region WfMedicalInquiryRequestOutPutGridModel
    /// <summary>
    /// Carries no validation attributes, unlike the entity.
    /// </summary>
    public class WfMedicalInquiryRequestOutPutGridModel : ApiDto.WfMasterRequestOutPutGridModel
    {
        public string MedicalAuthorityName { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string FromDateHijri { get; set; }
        public string ToDateHijri { get; set; }
    }
    #endregion
}
