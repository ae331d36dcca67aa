/*
 * Links a master request, through MasterRequestCode, to a medical insurance status code and a list
 * of family members, with a navigation to the status record.
 */
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class MedicalInsuranceRegisterRequestModel
    {
        public int? MasterRequestCode { set; get; }

        [Display(ResourceType = typeof(MedicalInsuranceRegisterRequestRes), Name = "MedicalInsuranceRequestStatusCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(MedicalInsuranceRegisterRequestRes), ErrorMessageResourceName = "MedicalInsuranceRequestStatusCodeRequired")]
        public int MedicalInsuranceRequestStatusCode { set; get; }

        //Navigation
        public virtual MedicalInsuranceRequestStatusModel MedicalInsuranceRequestStatusCodeNavigation { set; get; }
        /// <summary>
        /// No constructor fills this list, so it is null on a new instance until something assigns
        /// it.
        /// </summary>
        public virtual List<MedicalInsuranceRequestFamilyMemberModel> MedicalInsuranceRequestFamilyMembers { set; get; }
    }
}
