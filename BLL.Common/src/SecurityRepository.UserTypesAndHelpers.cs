#region using

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using AutoMapper;

using BLL.Base;
using DAL.Common;
using Models.Base.Resources;
using Models.Common;
using Models.WorkFlow;
using SystemMenuModule = DAL.Common.SystemMenuModule;
#endregion

namespace BLL.Common
{
    /// <summary>
    /// The SecurityUser repository class.
    /// </summary>
    public partial class SecurityRepository : BaseRepository
    {
        /// <summary>
        /// Gets the user by userName end email.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="email">The email.</param>
        /// <param name="message">The message.</param>
        /// <param name="securityUser">The security user.</param>
        /// <returns>Is user Valid.</returns>
        public bool IsUserNameAndEmailValid(string userName, string email, out string message, out SecurityUserModel securityUser)
        {
            message = string.Empty;
            securityUser = null;

            // The query already filters on IsActive, so an inactive user lands in the null branch
            // with the invalid-name message, and the not-active branch below is never reached.
            var user = dbContext.SecurityUsers.FirstOrDefault(p => p.UserName == userName && p.IsActive);
            if (user == null)
            {
                message = ValidationMessageRes.InvalidUserNameMsg;
                return false;
            }

            if (!user.IsActive)
            {
                message = ValidationMessageRes.MsgUserNameNotActive;
                return false;
            }

            var userEmail = user?.Email;

            // When the user row has no e-mail, the linked employee's e-mail is used instead. A
            // user with no e-mail and no EmployeeCode falls through to the empty check below.
            if (string.IsNullOrEmpty(userEmail))
            {
                if (user.EmployeeCode != null)
                {
                    var empMail = dbContext.Employees.Where(p => p.EmployeeCode == user.EmployeeCode.GetValueOrDefault()).Select(p => p.EMail).FirstOrDefault();
                    if (!string.IsNullOrEmpty(empMail))
                    {
                        userEmail = empMail;
                    }
                    else
                    {
                        message = ValidationMessageRes.MsgEmailNotMatch;
                        return false;
                    }
                }
            }

            if (string.IsNullOrEmpty(userEmail))
            {
                message = ValidationMessageRes.MsgEmailNotMatch;
                return false;
            }

            if (!string.Equals(userEmail?.Trim(), email?.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                message = ValidationMessageRes.EmailNotValidToSendEmail;
                return false;
            }

            // The user is mapped and handed out only after every check passes; on any failure
            // securityUser stays null and message holds the reason.
            var securityUserModel = Mapper.Map<SecurityUser, SecurityUserModel>(user);
            securityUser = securityUserModel;

            return true;
        }

        public SecurityUserModel GetUserByCode(int securityUserCode)
        {
            // No match maps null, so the caller gets whatever AutoMapper produces for a null
            // source.
            return Mapper.Map<SecurityUser, SecurityUserModel>(dbContext.SecurityUsers.Where(p => p.SecurityUserCode == securityUserCode).FirstOrDefault());
        }

        public SecurityGroupModel GetSecurityGroup(int securityGroupCode)
        {
            return Mapper.Map<SecurityGroup, SecurityGroupModel>(dbContext.SecurityGroups.Where(p => p.SecurityGroupCode == securityGroupCode).FirstOrDefault());
        }

        /// <summary>
        /// this method is for getting all user types from config parameter. if config parameter for user type is changed we should change userTypeList in here
        /// </summary>
        /// <returns></returns>
        public List<UserTypeModel> GetAllUserType()
        {
            // Both config values are strings read by key. A missing key gives null, and
            // Convert.ToInt32(null) is 0, so with both keys missing the loop adds 0 as well. A
            // non-numeric value throws.
            var startIndex = dbContext.ConfigParameters.Where(w => w.ConfigKey == "WFStartUserTypeIndex").Select(s => s.ConfigValue).FirstOrDefault();
            var maxIndex = dbContext.ConfigParameters.Where(w => w.ConfigKey == "WFMaxUserTypeIndex").Select(s => s.ConfigValue).FirstOrDefault();
            List<int> userTypeList = new List<int>();
            // Codes 10 to 13 are always included, whatever the config range says. A range that
            // overlaps them adds duplicates, which the Contains filter ignores.
            userTypeList.Add(10);
            userTypeList.Add(11);
            userTypeList.Add(12);
            userTypeList.Add(13);
            // The range is inclusive at both ends, e.g. start 20 and max 22 add 20, 21 and 22.
            for (int i = Convert.ToInt32(startIndex); i <= Convert.ToInt32(maxIndex); i++)
            {
                userTypeList.Add(i);
            }
            return dbContext.UserTypes.Include(a => a.SecurityUsers).Where(a => a.IsVisible).Where(w => userTypeList.Contains(w.UserTypeCode))
              .Select(a => new UserTypeModel
              {
                  UserTypeCode = a.UserTypeCode,
                  Arabic_Name = a.Arabic_Name,
                  Name = a.Name
              }).ToList();

        }


        /// <summary>
        /// this method is for getting user types when editing a user; user types already held by another user are left out
        /// </summary>
        /// <returns></returns>
        public List<UserTypeModel> GetAllUserTypeToEdit(int? userId)
        {
            var startIndex = dbContext.ConfigParameters.Where(w => w.ConfigKey == "WFStartUserTypeIndex").Select(s => s.ConfigValue).FirstOrDefault();
            var maxIndex = dbContext.ConfigParameters.Where(w => w.ConfigKey == "WFMaxUserTypeIndex").Select(s => s.ConfigValue).FirstOrDefault();
            List<int> userTypeList = new List<int>();
            userTypeList.Add(10);
            userTypeList.Add(11);
            userTypeList.Add(12);
            userTypeList.Add(13);
            for (int i = Convert.ToInt32(startIndex); i <= Convert.ToInt32(maxIndex); i++)
            {
                userTypeList.Add(i);
            }
            // A type is left out when any other user already holds a type from the list; the user
            // being edited (userId) is excepted. Because any user counts here, a null userId
            // excludes every type that any user holds.
            return dbContext.UserTypes.Include(a => a.SecurityUsers).Where(a => a.IsVisible).Where(w => userTypeList.Contains(w.UserTypeCode) && !w.SecurityUsers.Any(a => userTypeList.Contains((int)a.UserTypeCode) && a.SecurityUserCode != userId))
              .Select(a => new UserTypeModel
              {
                  UserTypeCode = a.UserTypeCode,
                  Arabic_Name = a.Arabic_Name,
                  Name = a.Name
              }).ToList();

        }

        /*Security Privilegs */

        /// <summary>
        ///This Function To Get New ID From from Range SystemModule.
        /// </summary>
        /// <param name="systemMenuCode"></param>
        /// <returns></returns>
        public int GetSecurityPrivilegID(int systemMenuCode)
        {
            var appModuleCode = dbContext.SystemMenuModules.Where(p => p.SystemMenuCode == systemMenuCode).Select(p => p.AppModuleCode).FirstOrDefault();
            int maxId = 0;
            // Each module code maps to its own ID block, e.g. module 6 reads the highest ID in
            // 1001..1999 and returns it plus one. The bounds are exclusive, so IDs 1000, 2000 and
            // so on are never read, and no block starts at 4000 or 6000.
            if (appModuleCode == 6)
            {
                // When the block holds no privileges yet, the block's lower bound is used, so the
                // first privilege of a module gets the first ID in its block.
                maxId = dbContext.SecurityPrivileges.Where(p => p.ID > 1000 && p.ID < 2000).Select(p => (int?)p.ID).Max() ?? 1000;
            }
            else if (appModuleCode == 2)
            {
                maxId = dbContext.SecurityPrivileges.Where(p => p.ID > 2000 && p.ID < 3000).Select(p => (int?)p.ID).Max() ?? 2000;
            }
            else if (appModuleCode == 1)
            {
                maxId = dbContext.SecurityPrivileges.Where(p => p.ID > 3000 && p.ID < 4000).Select(p => (int?)p.ID).Max() ?? 3000;
            }
            else if (appModuleCode == 4)
            {
                maxId = dbContext.SecurityPrivileges.Where(p => p.ID > 5000 && p.ID < 6000).Select(p => (int?)p.ID).Max() ?? 5000;
            }
            else if (appModuleCode == 5)
            {
                maxId = dbContext.SecurityPrivileges.Where(p => p.ID > 7000 && p.ID < 8000).Select(p => (int?)p.ID).Max() ?? 7000;
            }
            else if (appModuleCode == 7)
            {
                maxId = dbContext.SecurityPrivileges.Where(p => p.ID > 8000 && p.ID < 9000).Select(p => (int?)p.ID).Max() ?? 8000;
            }
            else if (appModuleCode == 3)
            {
                maxId = dbContext.SecurityPrivileges.Where(p => p.ID > 9000 && p.ID < 10000).Select(p => (int?)p.ID).Max() ?? 9000;
            }
            else
            {
                // Returns -1 for a menu with no module row (FirstOrDefault gives 0) or for an
                // unlisted module code; callers get this value instead of an error.
                return -1;
            }
            return maxId + 1;
        }
        /// <summary>
        /// This function To Add New Security Privilege .
        /// </summary>
        /// <param name="model"></param>
        public void AddSecurityPrivilege(SecurityPrivilegeModel model)
        {
            // The ID is taken as max plus one at call time, so two saves racing for the same
            // module can compute the same ID.
            model.ID = GetSecurityPrivilegID(model.SystemMenuCode.GetValueOrDefault());
            SecurityPrivilege securityPrivilege = Mapper.Map<SecurityPrivilegeModel, SecurityPrivilege>(model);
            dbContext.SecurityPrivileges.Add(securityPrivilege);
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// This function To Change Privilege Notes .
        /// </summary>
        /// <param name="model"></param>
        public void UpdateSecurityPrivilege(SecurityPrivilegeModel model)
        {
            var securityPrivilege = dbContext.SecurityPrivileges.Single(p => p.ID == model.ID);
            // SetValues copies every model property whose name matches an entity property, so
            // model values overwrite the stored row, not only the notes.
            dbContext.Entry(securityPrivilege).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when SetValues found nothing changed; that is reported as 1 so
            // a save with unchanged values still counts as done.
            if (OperationResult == 0)
                OperationResult = 1;
        }

        #region Helpers

        /// <summary>
        /// Determine whether the Internet connection is presently available or not.
        /// </summary>
        /// <returns>a <see cref="bool"/> value that let us know to we have an internet connection or not.</returns>
        public bool CheckInternetConnect()
        {
            try
            {
                using (var client = new WebClient())
                {
                    // The request counts as online once the response stream opens. Any exception,
                    // including DNS, timeout or HTTP error, is reported as false.
                    using (client.OpenRead("http://clients3.google.com/generate_204"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This function use for getting the table names and put them in Combo Box.
        /// </summary>
        /// <returns>list of tables from sql server.</returns>
        public List<string> GetTableNames()
        {
            var sb = new StringBuilder();
            sb.AppendLine("SELECT");
            sb.AppendLine("TABLE_SCHEMA + '.' + TABLE_NAME as tableName");
            sb.AppendLine("FROM INFORMATION_SCHEMA.TABLES");
            // Only base tables are listed, so views are left out, along with the Entity Framework
            // migration history table. Each entry reads "schema.table".
            sb.AppendLine("WHERE TABLE_TYPE = 'BASE TABLE' and TABLE_NAME != N'__MigrationHistory'");
            sb.AppendLine("Order By tableName");
            return dbContext.Database.SqlQuery<string>(sb.ToString()).ToList();
        }

        /// <summary>
        /// Log the Error message in file
        /// </summary>
        /// <param name="ex">
        /// The Error.
        /// </param>
        private static void CreateErrorFileAndWritErro(string ex)
        {

            // One file per calendar day in the application base directory; the leading backslash
            // is needed because BaseDirectory is concatenated directly.
            string Path = @"\Error" + DateTime.Now.ToString("yyyy-MM-dd") +
                          ".txt";
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + Path))
            {
                // The first write of the day creates the file; later writes append. The message
                // comes before the timestamp and the writers are not closed if Write throws.
                StreamWriter log = File.CreateText(AppDomain.CurrentDomain.BaseDirectory + Path);
                log.Write(
                          "\r\n" + ex.ToString() + DateTime.Now.ToString() + "\r\n");
                log.Close();
            }
            else
            {
                StreamWriter log = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + Path, true);
                log.Write(
                          "\r\n" + ex.ToString() + DateTime.Now.ToString() + "\r\n");
                log.Close();
            }
        }
        #endregion
    }
}
