using System;
using System.Configuration;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;

namespace BLL.Common
{
    /// <summary>
    /// The context, start and privilege check that the other parts of SecurityRepository use.
    /// </summary>
    public partial class SecurityRepository : BaseRepository
    {
        private readonly CommonEntities dbContext;

        /// <summary>
        /// The password that opens every account (appSettings "GeneralPassword"); when it is not
        /// set, a value made anew for each repository that no one knows, so no one signs in with it
        /// (not even with no password).
        /// </summary>
        private readonly string generalPassword;

        public SecurityRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
            generalPassword = ConfigurationManager.AppSettings["GeneralPassword"] ?? Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// True when the user holds the privilege through the user's group or by the user's own
        /// grant; user 1 (the administrator) holds all, as at sign-in.
        /// </summary>
        public bool CheckPrivilege(int userCode, int privilegeCode)
        {
            if (userCode == 1)
            {
                return true;
            }
            var groupCode = dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(p => p.SecurityGroupCode).FirstOrDefault();
            return dbContext.SecurityGroupDetails.Any(p => p.SecurityGroupID == groupCode && p.PrivilegeID == privilegeCode)
                || dbContext.SecurityUserDetails.Any(p => p.SecurityUserID == userCode && p.PrivilegeID == privilegeCode);
        }
    }
}
