/*
 * Holds the criteria for a user's privileges: lists of levels, transaction types and export
 * authorities, with a location, a group and an optional user id.
 */
using System.Collections.Generic;
using Models.Common;

namespace Models.AdminComm
{
    public class UserAdminCommPrivilegeSearchModel
    {
        public List<SecurityUserLevelModel> UserLevelLst { get; set; }
        public List<SecurityUserTransTypeModel> UserTransTypeLst { get; set; }
        public List<SecurityUserExportAuthorityModel> UserExportAuthorityLst { get; set; }
        public int LocationCode { get; set; }
        public int GroupId { get; set; }
        public int? UserId { get; set; }
    }
}
