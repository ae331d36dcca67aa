/*
 * Extends the master request grid row with one JobName string for new job requests.
 */
using Models.WorkFlow.ApiDto;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class WfNewJobRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public string JobName { get; set; }
    }
}
