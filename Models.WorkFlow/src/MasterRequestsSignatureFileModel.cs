/*
 * Describes one file attached to a request signature: its own code, the owning signature's code
 * and reference, the step number, the file name and a byte-sized file type.
 */
using Models.Common;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class MasterRequestsSignatureFileModel
    {
        public int MasterRequestSignatureFileCode { get; set; }

        public int MasterRequestSignatureCode { get; set; }

        public int StepNumber { get; set; }

        public string FileName { get; set; }

        public byte FileType { get; set; }

        public MasterRequestsSignatureModel WF_MasterRequestsSignature { get; set; }
    }
}
