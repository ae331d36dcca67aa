/*
 * Extends RequestFields with a single display string, the medical authority name, labelled from
 * MedicalInquiryRequestRes.
 */
using Models.Common;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;
using Models.Base;
using Models.BasicData;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class MedicalInquiryRequestFields : RequestFields
    {
        //Fields
        
        [Display(ResourceType = typeof(MedicalInquiryRequestRes), Name = "MedicalAuthorityNameLabel")]
        public string MedicalAuthorityName { get; set; }

    }
   
}
