/*
 * Builds a logged-in user's session profile from the database at sign-in and supplies the lookups
 * used around sign-in, such as request-action privileges, mobile push tokens and employee scopes.
 * The password-reset flow is meant to run as AddUserForgotPassword, CheckVercationCode,
 * UpdateSecurityUserForgotPassword, then CheckChangeValidUntilDate, all keyed by the
 * ForgotPasswordId the first call returns. Reset windows are measured on UTC, while ResetLoginLogs
 * compares login dates with local DateTime.Now. Most methods go through the Entity Framework
 * dbContext, but the MobileToken queries use DapperDataLayer with the base connection string.
 */
namespace BLL.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DAL.Common;
    using AutoMapper;
    using BLL.Base;
    using Models.Common;
    using Models.Base;
    using DAL.Base45;
    using Models.Base.Resources;
    using Models.Personal;
    using System.Data.Entity;
    using System.Text;
    public partial class SecurityRepository : BaseRepository
    {
        #region User Account



        /// <summary>
        /// Returns a fully populated LoggedUser, or null when no active user has the lowercased
        /// name or the SecurityUserLock setting is not exactly "false". Any exception in the
        /// sequence, including a missing SecurityUserLock row for Single, is caught and also
        /// returns null.
        /// </summary>
        public LoggedUser AuthenticateUserByUserName(string userName, byte locationCode, Dictionary<Models.Base.SystemModules, bool> modulesLicenses)
        {
            try
            {
                var securityUser = dbContext.SecurityUsers.SingleOrDefault(p => p.IsActive && p.UserName == userName.ToLower());
                var configLockUser = dbContext.ConfigParameters.Single(p => p.ConfigKey == "SecurityUserLock").ConfigValue;
                if (securityUser != null && configLockUser == "false")
                {
                    var user = Mapper.Map<SecurityUser, LoggedUser>(securityUser);

                    // The authority list is loaded first because the default authority code is
                    // picked from it, falling back to 0 when no entry is marked IsDefault.
                    user.UserAuthorityLst = GetUserAuthorityLst(securityUser.SecurityUserCode, locationCode);
                    user.UserAuthorityCode = user.UserAuthorityLst.FirstOrDefault(p => p.IsDefault)?.AuthorityCode ?? 0;
                    user.UserAuthorities = GetUserAuthoritiesByLocation(securityUser.SecurityUserCode, locationCode);
                    // DefaultIfEmpty makes both authority codes 0 when the location has no HR or
                    // Finance authority row.
                    user.ACAuthorityCode = dbContext.AC_Authority.Where(p => p.LocationCode == locationCode && p.AuthorityKind == (byte)EmployeeAuthorityKind.HR).Select(p => p.AuthorityCode).DefaultIfEmpty().FirstOrDefault();
                    user.CEOAuthorityCode = dbContext.AC_Authority.Where(p => p.LocationCode == locationCode && p.AuthorityKind == (byte)EmployeeAuthorityKind.Finance).Select(p => p.AuthorityCode).DefaultIfEmpty().FirstOrDefault();
                    // user Employies
                    user.UserEmployees = dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == securityUser.SecurityUserCode && p.LocationCode == locationCode).Select(p => p.EmployeeCode).ToList();

                    // Only links flagged FullOption at this location are kept, and the user's own
                    // employee code is then added, as 0 when the user has no employee.
                    user.UserEmployeesFullOption = dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == securityUser.SecurityUserCode && p.LocationCode == locationCode && p.FullOption).Select(p => p.EmployeeCode).ToList();
                    user.UserEmployeesFullOption.Add(user.EmployeeCode.GetValueOrDefault());

                    // user Sections
                    user.UserSections = dbContext.SecurityUserSections.Where(p => p.SecurityUserCode == securityUser.SecurityUserCode && p.LocationCode == locationCode).Select(p => p.SectionCode).ToList();


                    // When UserCode is 1, menus come from GetSystemMenusForBoardUserDaltato
                    // instead of the per-user GetSystemMenusForBoard; either way the result is
                    // split into root entries (null ParentID) and child entries.
                    var systemMenus = user.UserCode == 1 ? GetSystemMenusForBoardUserDaltato() : GetSystemMenusForBoard(user.UserCode);
                    user.MainMenuList = systemMenus.Where(p => p.ParentID == null).ToList();
                    user.SubMenuList = systemMenus.Where(p => p.ParentID != null).ToList();

                    // The landing menu is the root menu with the lowest Sequence, or 0 when there
                    // are no root menus.
                    user.MainMenuCode = user.MainMenuList?.OrderBy(p => p.Sequence).FirstOrDefault()?.SystemMenuCode ?? 0;

                    // Departments are derived from the user's sections, and divisions from those
                    // departments, so an empty section list leaves both unfilled here.
                    if (user.UserSections.Any())
                    {
                        user.UserDepartments = dbContext.Sections.Where(p => user.UserSections.Contains(p.SectionCode)).Select(p => p.DepartmentCode).Distinct().ToList();
                    }

                    if (user.UserDepartments.Any())
                    {
                        user.UserDivisions = dbContext.Departments.Where(p => user.UserDepartments.Contains(p.DepartmentCode)).Select(p => p.DivisionCode).Distinct().ToList();

                    }
                    user.UserLocations = dbContext.SecurityUserLocations.Where(p => p.SecurityUserCode == securityUser.SecurityUserCode).Select(p => new SecurityUserLocationModel()
                    {
                        LocationCode = p.LocationCode,
                        LocationName = p.Location.Name,
                        LocationNameAr = p.Location.Arabic_Name,
                        IsMainLocation = p.Location.IsMain == null ? false : p.Location.IsMain.Value
                    }).ToList();
                    user.LocationCode = locationCode;
                    // The chosen location must appear among the user's SecurityUserLocations,
                    // since First throws otherwise and the catch turns that into a null result.
                    user.IsMainLocation = user.UserLocations.First(p => p.LocationCode == locationCode).IsMainLocation;

                    // Section and EmployeeGuide are copied only when the linked employee exists;
                    // otherwise they keep their mapped values.
                    var defaultSectionCode = dbContext.Employees.Where(p => p.EmployeeCode == securityUser.EmployeeCode)
                        .Select(p => new { p.SectionCode, p.Security, p.EmployeeGuide }).FirstOrDefault();
                    if (defaultSectionCode != null)
                    {
                        user.SectionCode = defaultSectionCode.SectionCode;
                        user.EmployeeGuide = defaultSectionCode.EmployeeGuide;
                    }

                    user.UserFavoriteMenus = GetUserFavoriteMenus(securityUser.SecurityUserCode);
                    // Privileges are filtered against the modulesLicenses map passed in by the
                    // caller.
                    user.UserPrivileges = GetLicensedUserPrivileges(securityUser, modulesLicenses);
                    user.IsGeneral = securityUser.IsGeneral;
                    return user;
                }

                return null;
            }
            catch (System.Exception ex)
            {
                return null;
            }




        }
        public List<SecurityPrivilegeActionModel> GetSecurityPrivilegeAction(string areaName, string controllerName, string actionName, string httpMethod)
        {
            // Matching ignores case, and stored values are trimmed before comparison, while the
            // incoming names are only lowercased.
            return Mapper.Map<List<SecurityPrivilegeAction>, List<SecurityPrivilegeActionModel>>(dbContext.SecurityPrivilegeActions.Where(p => p.AreaName.ToLower().Trim() == areaName.ToLower() &&
                                                                                                    p.AreaName.ToLower().Trim() == areaName.ToLower()
                                                                                                    && p.ControllerName.ToLower().Trim() == controllerName.ToLower()
                                                                                                    && p.ActionName.ToLower().Trim() == actionName.ToLower()
                                                                                                    && p.HTTPMethod.ToLower().Trim() == httpMethod.ToLower()).ToList());

        }
        public byte? GetEmployeeLocationCode(int employeeCode)
        {
            // Returns null when no employee has the given code.
            return dbContext.Employees.Where(p => p.EmployeeCode == employeeCode).Select(p => p.LocationCode).FirstOrDefault();
        }
        public int? GetDefaultForParentMenuForUser(int userCode, int systemMenuCode)
        {
            // Returns null when the user has no default page set for that parent menu.
            return dbContext.DefaultPagesForParentMenu.Where(p => p.ParentMenuCode == systemMenuCode && p.SecurityUserCode == userCode).Select(p => p.DefaultPageCode).FirstOrDefault();
        }
        public bool IsFirstLogin(string userName)
        {
            // Yields false when no active user has the lowercased name.
            return dbContext.SecurityUsers.Where(p => p.IsActive && p.UserName == userName.ToLower()).Select(p => p.IsFirstLogin).SingleOrDefault();
        }


        public List<int> GetUsersFromMobileToken(List<int> userIdz)
        {
            // The IDs go to SQL as one comma-joined string parameter that dbo.f_split breaks
            // apart, so [3, 7] is sent as "3,7"; an empty list sends an empty string.
            var userIdzString = string.Join(",", userIdz.ToList());
            return DapperDataLayer.Query<int>(base.ConnectionString, "Select SecurityUserCode from MobileToken where SecurityUserCode  " +
                "IN(SELECT val FROM dbo.f_split(@userIdz, ','))",
                new Dictionary<string, object> { { "@userIdz", userIdzString } }).ToList();
        }

        public List<string> GetUserFcmToken(int userId)
        {
            return DapperDataLayer.Query<string>(base.ConnectionString, "Select Token from MobileToken where SecurityUserCode=@userId",
                new Dictionary<string, object> { { "@userId", userId } }).ToList();

        }
        public List<int> GetAllUserEmployees(int securityUserCode)
        {
            // Unlike the login profile, this list covers every location and does not add the
            // user's own employee code.
            return dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == securityUserCode)
                .Select(p => p.EmployeeCode).ToList();

        }

        public List<int> GetAllUserEmployeesFullOption(int securityUserCode)
        {
            var list = dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == securityUserCode && p.FullOption).Select(p => p.EmployeeCode).ToList();
            // Appends the user's own employee code, or 0 when it has none, matching the
            // full-option list built at login but across all locations.
            list.Add(dbContext.SecurityUsers.FirstOrDefault(x => x.SecurityUserCode == securityUserCode).EmployeeCode.GetValueOrDefault());
            return list;
        }
        
        #endregion


        #region Security User
        /// <summary>
        /// Saving fills in the generated ForgotPasswordId, which the caller keeps to drive the
        /// later reset steps.
        /// </summary>
        public int AddUserForgotPassword(SecurityUserForgotPasswordModel model)
        {
            var AddedObj = Mapper.Map<SecurityUserForgotPasswordModel, SecurityUserForgotPassword>(model);
            dbContext.SecurityUserForgotPasswords.Add(AddedObj);
            OperationResult = dbContext.SaveChanges();
            return AddedObj.ForgotPasswordId;
        }
        public SecurityUserModel GetSecurityUserCode(string userName, string email)
        {
            return Mapper.Map<SecurityUserModel>(dbContext.SecurityUsers.SingleOrDefault(p => p.IsActive && p.UserName == userName && p.Email == email));
        }
        public bool CheckVercationCode(int vercationCode, int forgotPasswordId)
        {
            var CreatedDate = DateTime.UtcNow.AddMinutes(-5);
            var result = dbContext.SecurityUserForgotPasswords.Where(x => x.ForgotPasswordId == forgotPasswordId).SingleOrDefault();
            // A code passes only when it matches, was created within the last five UTC minutes and
            // has not yet been marked IsValidVercation, so after UpdateSecurityUserForgotPassword
            // the same code no longer passes.
            if (result.VercationCode == vercationCode && result.CreationDate >= CreatedDate && !result.IsValidVercation)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public int GetVercationCode()
        {
            // Four bytes from the cryptographic generator form an unsigned integer that is reduced
            // modulo 899999 and offset by 100000, giving six-digit codes from 100000 to 999998.
            using (var random = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                var bytes = new byte[4];
                random.GetBytes(bytes);
                return 100000 + (int)(BitConverter.ToUInt32(bytes, 0) % 899999);
            }
        }
        public bool CheckChangeValidUntilDate(int forgotPasswordId)
        {
            var changeValidDate = DateTime.UtcNow.AddMinutes(-10);
            var result = dbContext.SecurityUserForgotPasswords.FirstOrDefault(p => p.ForgotPasswordId == forgotPasswordId);
            // With ChangeValidUntilDate set to update time plus ten minutes, this check against
            // now minus ten minutes stays true until twenty minutes after the update; an unknown
            // ID returns false.
            return result != null
                ? result.ChangeValidUntilDate >= changeValidDate
                : false;
        }
        public SecurityUserForgotPasswordModel GetForgotPasswordById(int forgotPasswordId)
        {
            return Mapper.Map<SecurityUserForgotPassword, SecurityUserForgotPasswordModel>(dbContext.SecurityUserForgotPasswords.SingleOrDefault(p => p.ForgotPasswordId == forgotPasswordId));
        }

        public void UpdateSecurityUserForgotPassword(int forgotPasswordId)
        {
            var dbObj = dbContext.SecurityUserForgotPasswords.SingleOrDefault(p => p.ForgotPasswordId == forgotPasswordId);
            if (dbObj != null)
            {
                // The row is mapped to a model, edited there and copied back with SetValues, which
                // writes matching property values onto the tracked entity before saving.
                var model = Mapper.Map<SecurityUserForgotPassword, SecurityUserForgotPasswordModel>(dbObj);
                // The ten-minute change window is set from UTC, the same clock that
                // CheckChangeValidUntilDate uses when it compares against UTC minus ten minutes.
                model.ChangeValidUntilDate = DateTime.UtcNow.AddMinutes(10);
                model.IsValidVercation = true;
                dbContext.Entry(dbObj).CurrentValues.SetValues(model);
                OperationResult = dbContext.SaveChanges();
                // OperationResult is forced to 1 when the save reports no changed rows.
                if (OperationResult == 0)
                {
                    OperationResult = 1;
                }
            }
        }
        public EmployeeModel GetEmployeeBySecurityUserCode(int securityUserCode)
        {
            // Returns null when no security user has the code; only four employee fields are
            // projected.
            return dbContext.SecurityUsers.Include(p => p.Employee).Where(p => p.SecurityUserCode == securityUserCode).Select(p => new EmployeeModel
            {
                EmployeeCode = p.Employee.EmployeeCode,
                Arabic_Name = p.Employee.Arabic_Name,
                Name = p.Employee.Name,
                EMail = p.Employee.EMail
            }).FirstOrDefault();
        }
        public void ResetLoginLogs(int id, int tryAfterMinute)
        {
            var secUserName = dbContext.SecurityUsers.Where(p => p.SecurityUserCode == id).Select(p => p.UserName).FirstOrDefault();
            // Takes the three most recent failed attempts for the user's name, newest first.
            var securityLoginLog = dbContext.SecurityLoginLogs.Where(p => p.UserName == secUserName && p.Status == (int)AuthenticationResultStatus.Failed).OrderByDescending(p => p.SecurityLoginLogCode).Take(3).ToList();
            // Logs are removed only when exactly three failures exist, the newest is within
            // tryAfterMinute of local now, and all three fall within five minutes; for failures at
            // 10:00, 10:02 and 10:04 checked at 10:10 with tryAfterMinute 15, the gaps are 6 and 4
            // minutes, so all three are deleted.
            if (securityLoginLog.Count == 3)
            {

                var welDojDateTime = securityLoginLog[0].LoginDate.GetValueOrDefault();
                var secondWelDojDateTime = securityLoginLog[2].LoginDate.GetValueOrDefault();
                var differenceInMinutes = DateTime.Now - welDojDateTime;
                var differenceInMinutes2 = welDojDateTime - secondWelDojDateTime;
                if (differenceInMinutes.TotalMinutes <= tryAfterMinute)
                {
                    if (differenceInMinutes2.TotalMinutes <= 5)
                    {
                        dbContext.SecurityLoginLogs.RemoveRange(securityLoginLog);
                        OperationResult = dbContext.SaveChanges();
                    }
                }

            }
            // OperationResult ends as 1 whether or not anything was removed.
            OperationResult = 1;
        }

        public int GetSystemMenuCode(int[] securityPrivilegeIDs)
        {
            // Takes the first privilege whose ID is in the array and returns its menu code, or 0
            // when that code is null.
            return dbContext.SecurityPrivileges.FirstOrDefault(p => securityPrivilegeIDs.Contains(p.ID)).SystemMenuCode.GetValueOrDefault();
        }
        public List<SecurityPrivilegeModel> GetSecurityPrivilegesBySystemMenuCode(int systemMenuCode)
        {
            // Only privileges of type 2 for the given menu are returned, with just their ID and
            // descriptions.
            return dbContext.SecurityPrivileges.Where(x => x.SystemMenuCode == systemMenuCode && x.PrivilegeType == 2)
                .Select(x => new SecurityPrivilegeModel
                {
                    ID = x.ID,
                    DescriptionAR = x.DescriptionAR,
                    DescriptionEN = x.DescriptionEN
                })
                .ToList();
        }
        public bool IsUserNameValid(string userName, out string message, out SecurityUserModel securityUser)
        {
            message = String.Empty;
            securityUser = null;
            // Only active users match, so an unknown or inactive name yields InvalidUserNameMsg
            // and a null securityUser.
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
            var model = Mapper.Map<SecurityUser, SecurityUserModel>(user);
            securityUser = model;
            return true;
        }
        #endregion
    }
}
