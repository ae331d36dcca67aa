/*
 * Describes a file attached to a master request: its code, parent request code, name, byte file
 * type, base64 content and the parent request object.
 */
namespace Models.WorkFlow.ApiDto
{
    public class ApiMasterRequestsFileModel
    {
        public int? MasterRequestFileCode { get; set; }

        public int? MasterRequestCode { get; set; }

        public string FileName { get; set; }

        public byte FileType { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public string Filebase64 { get; set; }
    }
}
