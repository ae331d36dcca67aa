/*
 * Groups the employee track, user track, stored track requests and security groups so they load or
 * save as one object.
 */
using Models.Common;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class CustomUserTrackRequestGetSaveModel
    {
        public virtual ApiEmployeeTrackModel EmployeeTrack { get; set; }
        public virtual List<ApiTrackModel> StoreTrackRequest { get; set; }
        public virtual List<SecurityGroupModel> Groups { get; set; }
        public virtual ApiEmployeeTrackModel UserTrack { get; set; }
    }
}
