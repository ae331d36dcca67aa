/*
 * Gives transfer request grid rows a type of their own, adding nothing to
 * WfMasterRequestOutPutGridModel.
 */
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class TransferRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
    }
}
