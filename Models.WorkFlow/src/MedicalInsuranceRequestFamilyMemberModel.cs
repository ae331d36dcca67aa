/*
 * Describes one family member on a medical insurance request: English and Arabic names, a relative
 * type code, a birth date and an ID number. It is tied to the parent request by MasterRequestCode
 * and the MedicalInsuranceRequestCodeNavigation reference.
 */
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.WorkFlow
{
    public class MedicalInsuranceRequestFamilyMemberModel
    {
        public int? MedicalInsuranceRequestFamilyMemberCode { set; get; }
        /// <summary>
        /// A non-nullable link to the parent's MasterRequestCode, which is nullable on
        /// MedicalInsuranceRegisterRequestModel, so the parent must have a code before a member can
        /// point to it.
        /// </summary>
        public int MasterRequestCode { set; get; }

        /// <summary>
        /// Null or empty fails Required, and anything over 150 characters fails MaxLength;
        /// Arabic_Name has identical limits with its own messages.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { set; get; }


        [Display(ResourceType = typeof(WFCommonRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { set; get; }

        [Display(ResourceType = typeof(MedicalInsuranceRegisterRequestRes), Name = "RelativeTypeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(MedicalInsuranceRegisterRequestRes), ErrorMessageResourceName = "RelativeTypeCodeRequired")]
        public int RelativeTypeCode { set; get; }

        /// <summary>
        /// DataType.Date marks the value as date-only for editors, and the yyyy-MM-dd format also
        /// applies in edit mode.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Display(ResourceType = typeof(MedicalInsuranceRegisterRequestRes), Name = "BirthDateLabel")]
        [Required(ErrorMessageResourceType = typeof(MedicalInsuranceRegisterRequestRes), ErrorMessageResourceName = "BirthDateRequired")]
        public DateTime BirthDate { set; get; }

        /// <summary>
        /// Required, but no length limit is set for it in this model.
        /// </summary>
        [Display(ResourceType = typeof(MedicalInsuranceRegisterRequestRes), Name = "IdNumberLabel")]
        [Required(ErrorMessageResourceType = typeof(MedicalInsuranceRegisterRequestRes), ErrorMessageResourceName = "IdNumberRequired")]

        public string IdNumber { set; get; }

        //Navigation
        public virtual MedicalInsuranceRegisterRequestModel MedicalInsuranceRequestCodeNavigation { set; get; }
    }
}
