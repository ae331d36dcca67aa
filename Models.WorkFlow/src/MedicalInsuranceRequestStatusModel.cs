/*
 * Status lookup for medical insurance requests, with English and Arabic names and the collection
 * of requests that hold that status.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class MedicalInsuranceRequestStatusModel
    {
        public int MedicalInsuranceRequestStatusCode { set; get; }
        public string Name { set; get; }
        public string Arabic_Name { set; get; }

        public virtual ICollection<MedicalInsuranceRegisterRequestModel> MedicalInsuranceRequests { set; get; }
    }
}
