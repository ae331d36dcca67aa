/*
 * Describes a file attached to one signature on a master request, with its name, byte type, base64
 * content and the workflow step number it belongs to.
 */
namespace Models.WorkFlow.ApiDto
{
    public class ApiMasterRequestsSignatureFilesModel
    {
        public int MasterRequestSignatureFileCode { get; set; }
        public int MasterRequestSignatureCode { get; set; }
        public string FileName { get; set; }
        public byte FileType { get; set; }
        public string Filebase64 { get; set; }
        public int StepNumber { get; set; }

        public virtual ApiMasterRequestsSignatureModel MasterRequestsSignature { get; set; }
    }
}
