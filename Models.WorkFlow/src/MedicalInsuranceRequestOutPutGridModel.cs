/*
 * Extends the WfMasterRequestOutPutGridModel grid row with the medical insurance status code and
 * its name.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class MedicalInsuranceRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public int MedicalInsuranceRequestStatusCode { get; set; }
        public string MedicalInsuranceRequestStatusName { set; get; }
    }
}
