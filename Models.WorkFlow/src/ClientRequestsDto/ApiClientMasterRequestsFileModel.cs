/*
 * Holds one attachment of a master request: its file name, a type byte and its content as a Base64
 * string, linked back to the request by code and by navigation.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow.ClientRequestsDto
{
    public class ApiClientMasterRequestsFileModel
    {
        public int? MasterRequestFileCode { get; set; }
        public int? MasterRequestCode { get; set; }
        public string FileName { get; set; }
        public byte FileType { get; set; }
        public string Filebase64 { get; set; }
        public virtual ApiClientMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
