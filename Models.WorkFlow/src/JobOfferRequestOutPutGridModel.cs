/*
 * Extends the master-request grid row with the recruitment job name, the foreigner user name and a
 * boolean IsFromWFRequest flag.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class JobOfferRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public string RecruitJobName { get; set; }
        public string ForeignerUserName { get; set; }
        public bool IsFromWFRequest { get; set; }

    }
}
