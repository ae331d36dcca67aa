/*
 * Handles one user's profile settings, records login attempts and checks for repeated failures,
 * and builds the lists of system menus shown to users. Every method works through the shared
 * dbContext, and each write stores the row count from SaveChanges in OperationResult. The menu
 * queries usually combine two filters: the privileges returned by GetSecurityUserPrivileges for
 * the user's code and group code, and a link through SystemMenuModules to an AppModule marked
 * IsLicensed. Entities are converted to models either with AutoMapper or by projecting straight
 * into the model inside the query.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using Models.DALTATOWebClients;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using System.Linq;
using System.Web;

namespace BLL.Common
{
    public partial class SecurityRepository : BaseRepository
    {
        #region Profile Functions
        /// <summary>
        /// Returns true when the password has at least one character of the requested kind. Chars
        /// matches lowercase ASCII letters only, so "ABC1" fails Chars. Numbers uses char.IsNumber,
        /// so it also accepts non-ASCII digits.
        /// </summary>
        private bool CheckPasswordType(string strPassword, PasswordCheck strCheck)
        {
            const string strCharacters = "abcdefghijklmnopqrstuvwxyz";
            const string strSymbols = "!@#$%^&*?_~";
            switch (strCheck)
            {
                case PasswordCheck.Numbers:
                    return strPassword.Any(char.IsNumber);
                case PasswordCheck.Chars:
                    return strPassword.Any(enteredCharacters => strCharacters.Contains(enteredCharacters.ToString()));
                case PasswordCheck.Symbols:
                    return strPassword.Any(enteredCharacters => strSymbols.Contains(enteredCharacters.ToString()));
            }
            // Any PasswordCheck value without a case above is treated as not satisfied.
            return false;
        }

        /// <summary>
        /// Single throws if no user has this code. Setting the state to Modified makes the update
        /// write every column of the user, not only Lang.
        /// </summary>
        public void ChangeLanguage(int userCode, string lang)
        {
            SecurityUser select = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            select.Lang = lang;
            dbContext.Entry(select).State = EntityState.Modified;
            OperationResult = dbContext.SaveChanges();
        }

        public string GetCompanyName(string lang)
        {
            // Only the exact value "ar" selects the Arabic name; every other value selects the
            // English one. With no OrderBy, the company read is whichever row the database returns
            // first, and the result is null when there are no company rows.
            return dbContext.Companies.Select(p => lang == "ar" ? p.CompanyArabicName : p.CompanyName).FirstOrDefault();
        }

        /// <summary>
        /// Follows the same pattern as ChangeLanguage: Single throws for an unknown user, and the
        /// whole entity is written back.
        /// </summary>
        public void ChangeSkin(int userCode, string skin)
        {
            SecurityUser select = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            select.Skin = skin;
            dbContext.Entry(select).State = EntityState.Modified;
            OperationResult = dbContext.SaveChanges();
        }

        public UserSettingsModel GetUserSettings(int userCode)
        {
            // Builds the settings in a single projected query. The favorites list leaves out
            // mobile favorites, and DefaultPagesForParentMenu is not filled here because
            // GetDefaultPagesForParentMenu returns those rows. Single throws when the user code
            // does not exist.
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(p => new UserSettingsModel
            {
                SecurityUserCode = p.SecurityUserCode,
                UserName = p.UserName,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name,
                Email = p.Email,
                UserImage = p.UserImage,
                RecieveEmailNotifications = p.RecieveEmailNotifications,
                DefaultMenuCode = p.DefaultMenuCode,
                UserFavoriteMenus = p.SecurityUserFavoriteMenus.Where(x => !x.IsMobile)
                                                       .Select(s => new SecurityUserFavoriteMenuModel
                                                       {
                                                           SecurityUserFavoriteMenuCode = s.SecurityUserFavoriteMenuCode,
                                                           SecurityUserCode = s.SecurityUserCode,
                                                           SystemMenuCode = s.SystemMenuCode,
                                                           OrderNo = s.OrderNo
                                                       }).ToList(),
                UserEmailNotifications = p.SecurityUserEmailNotification.Select(s => new SecurityUserEmailNotificationModel
                {
                    SecurityUserEmailNotificationCode = s.SecurityUserEmailNotificationCode,
                    SecurityUserCode = s.SecurityUserCode,
                    EmailTemplateTypeCode = s.EmailTemplateTypeCode
                }).ToList()
            }).Single();
        }

        public List<SystemMenuModel> GetUserFavoriteMenus(int userCode)
        {
            // Only favorites whose menu is still among the user's allowed menus are returned, in
            // OrderNo order. Mobile favorites are not excluded here, and SystemMenuCode is not set
            // on the returned models.
            var systemMenuIdz = GetSystemMenusForUser(userCode).Select(p => p.SystemMenuCode);
            return dbContext.SecurityUserFavoriteMenus.Where(p => p.SecurityUserCode == userCode && systemMenuIdz.Contains(p.SystemMenuCode)).OrderBy(p => p.OrderNo)
                .Select(s => new SystemMenuModel
                {
                    Arabic_Name = s.SystemMenu.Arabic_Name,
                    Name = s.SystemMenu.Name,
                    ActionName = s.SystemMenu.ActionName,
                    ControllerName = s.SystemMenu.ControllerName,
                    ImageURL = s.SystemMenu.ImageURL,
                }).ToList();
        }

        public List<DefaultPagesForParentMenuModel> GetDefaultPagesForParentMenu(int userCode)
        {
            List<DefaultPagesForParentMenu> defaultPages = dbContext.DefaultPagesForParentMenu.Where(p => p.SecurityUserCode == userCode)
                                     .ToList();
            return Mapper.Map<List<DefaultPagesForParentMenu>, List<DefaultPagesForParentMenuModel>>(defaultPages);
        }

        public void SaveUserSettings(UserSettingsModel model)
        {
            // The Include calls load both child collections, so the RemoveRange calls below can
            // delete every existing row. This includes mobile favorites, which GetUserSettings
            // never hands out.
            SecurityUser select = dbContext.SecurityUsers.Include(p => p.SecurityUserFavoriteMenus).Include(p => p.SecurityUserEmailNotification).Single(p => p.SecurityUserCode == model.SecurityUserCode);
            select.Name = model.Name;
            select.Arabic_Name = model.Arabic_Name;
            select.Email = model.Email;
            select.UserImage = model.UserImage;
            select.RecieveEmailNotifications = model.RecieveEmailNotifications;
            select.DefaultMenuCode = model.DefaultMenuCode;

            // Modified makes every scalar column of the user part of the update.
            dbContext.Entry(select).State = EntityState.Modified;

            //Favorite Menus
            dbContext.SecurityUserFavoriteMenus.RemoveRange(select.SecurityUserFavoriteMenus);
            // Each model entry is mapped to a new entity and added through the navigation
            // collection, so the settings replace the old favorites completely instead of being
            // merged with them.
            foreach (var mod in model.UserFavoriteMenus)
            {
                var menu = Mapper.Map<SecurityUserFavoriteMenuModel, SecurityUserFavoriteMenu>(mod);
                select.SecurityUserFavoriteMenus.Add(menu);
            }

            //Email Notifications
            dbContext.SecurityUserEmailNotification.RemoveRange(select.SecurityUserEmailNotification);
            foreach (var mod in model.UserEmailNotifications)
            {
                var notify = Mapper.Map<SecurityUserEmailNotificationModel, SecurityUserEmailNotification>(mod);
                select.SecurityUserEmailNotification.Add(notify);
            }

            //Default Pages For Child Menu
            List<DefaultPagesForParentMenu> defaltPageForChildMenu = Mapper.Map<List<DefaultPagesForParentMenuModel>, List<DefaultPagesForParentMenu>>(model.DefaultPagesForParentMenu.Where(p => p.DefaultPageCode != null).ToList());
            List<DefaultPagesForParentMenu> oldDataForDelete = dbContext.DefaultPagesForParentMenu.Where(p => p.SecurityUserCode == model.SecurityUserCode).ToList();
            dbContext.DefaultPagesForParentMenu.RemoveRange(oldDataForDelete);
            dbContext.DefaultPagesForParentMenu.AddRange(defaltPageForChildMenu);

            // Makes sure the collection additions and removals above are recorded before saving,
            // even when automatic change detection is turned off. All of the changes are then
            // written in one SaveChanges call.
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }

        #endregion


        #region Security Log Functions

        public int AddLog(SecurityLoginLogModel model)
        {
            SecurityLoginLog logObj = Mapper.Map<SecurityLoginLogModel, SecurityLoginLog>(model);
            dbContext.SecurityLoginLogs.Add(logObj);
            OperationResult = dbContext.SaveChanges();
            // SaveChanges fills in the generated key, so the caller gets the new log's code.
            return logObj.SecurityLoginLogCode;
        }


        /// <summary>
        /// Checks whether the last three invalid logins of the user exceed the allowed limit
        /// </summary>
        public bool CheckIsExceededValidLogin(string userName, int exceededLoginMinutes)
        {
            // Takes the user's three most recent failed attempts, newest first by log code.
            var lastInValidLogs =
                dbContext.SecurityLoginLogs.Where(p => p.UserName == userName && p.Status == (int)AuthenticationResultStatus.Failed)
                    .OrderByDescending(p => p.SecurityLoginLogCode).Take(3).ToList();
            // With fewer than three failures on record, the user is never blocked.
            if (lastInValidLogs.Count == 3)
            {
                // Index 0 is the newest failure and index 2 the oldest. A missing date becomes
                // DateTime.MinValue, which makes the matching span huge, so that check fails.
                var firstLogDateTime = lastInValidLogs[0].LoginDate.GetValueOrDefault();
                var thirdLogDateTime = lastInValidLogs[2].LoginDate.GetValueOrDefault();

                // Compared with the local DateTime.Now, so LoginDate has to hold local time.
                // Example with exceededLoginMinutes = 15 and failures at 10:00, 10:02 and 10:04:
                // at 10:10 the spans are 6 and 4 minutes, which gives true. At 10:20 the first
                // span is 16, which gives false.
                var timeSpan = DateTime.Now - firstLogDateTime;
                var timeToLastSubmit = firstLogDateTime - thirdLogDateTime;

                if (timeSpan.TotalMinutes <= exceededLoginMinutes && timeToLastSubmit.TotalMinutes <= 5)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region System Menu Functions
        public List<SystemMenuModel> GetSystemMenusForBoardUserDaltato()
        {
            // Returns every visible menu linked to a licensed module, with no privilege filter,
            // ordered by code.
            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(dbContext.SystemMenus.Where(p => p.SystemMenuModules.Any(x => x.SystemMenuCode == p.SystemMenuCode && x.AppModule.IsLicensed) && p.IsVisible).OrderBy(sys => sys.SystemMenuCode).ToList());
        }

        public List<SystemMenuModel> GetSystemMenusForBoard(int userCode)
        {
            SecurityUser dbUser = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            // The privileges are loaded into memory. Their menu codes are then used in the
            // Contains below, so the query filters on those codes.
            List<SecurityPrivilegeModel> lstSecurityPrivileges = GetSecurityUserPrivileges(dbUser.SecurityUserCode, dbUser.SecurityGroupCode);
            IQueryable<int?> lstUserMenusIDz = lstSecurityPrivileges.Select(p => p.SystemMenuCode).AsQueryable();
            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(dbContext.SystemMenus.Where(p => lstUserMenusIDz.Contains(p.SystemMenuCode))
                                                                                   .Where(p => p.SystemMenuModules.Any(x => x.SystemMenuCode == p.SystemMenuCode && x.AppModule.IsLicensed) && p.IsVisible)
                                                                                   .OrderBy(sys => sys.SystemMenuCode).ToList());
        }

        /// <summary>
        /// Search version: it keeps only menus that have both a controller and an action, matches
        /// filter against either name without regard to case, and sorts by the name in the current
        /// LanguageId. Only the fields needed for a link are projected.
        /// </summary>
        public List<SystemMenuModel> GetSystemMenusForBoard(int userCode, string filter)
        {
            IQueryable<int?> lstUserMenusIDz = GetUserMenusIDz(userCode);

            return dbContext.SystemMenus.Where(p => !string.IsNullOrEmpty(p.ControllerName) && !string.IsNullOrEmpty(p.ActionName))
                             .Where(p => lstUserMenusIDz.Contains(p.SystemMenuCode))
                             .Where(p => p.SystemMenuModules.Any(x => x.SystemMenuCode == p.SystemMenuCode && x.AppModule.IsLicensed) && p.IsVisible)
                             .Where(p => p.Name.ToLower().Contains(filter.ToLower()) || p.Arabic_Name.ToLower().Contains(filter.ToLower()))
                             .OrderBy(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).Select(p => new SystemMenuModel
                             {
                                 SystemMenuCode = p.SystemMenuCode,
                                 Arabic_Name = p.Arabic_Name,
                                 Name = p.Name,
                                 ImageURL = p.ImageURL,
                                 ControllerName = p.ControllerName,
                                 ActionName = p.ActionName
                             }).ToList();
        }

        /// <summary>
        /// Returns the user's privilege menu codes as a queryable. Single throws for an unknown
        /// user code.
        /// </summary>
        private IQueryable<int?> GetUserMenusIDz(int userCode)
        {
            SecurityUser dbUser = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            List<SecurityPrivilegeModel> lstSecurityPrivileges = GetSecurityUserPrivileges(dbUser.SecurityUserCode, dbUser.SecurityGroupCode);
            return lstSecurityPrivileges.Select(p => p.SystemMenuCode).AsQueryable();
        }

        /// <summary>
        /// Returns only top-level menus (ParentID null) that are linked to a licensed module. User
        /// code 1 skips the privilege check and sees all of these. IsVisible is not checked here.
        /// </summary>
        public List<SystemMenuModel> GetSystemMenusForPrivilege(int userCode)
        {
            SecurityUser dbUser = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            List<SecurityPrivilegeModel> lstSecurityPrivileges = GetSecurityUserPrivileges(dbUser.SecurityUserCode, dbUser.SecurityGroupCode);
            IQueryable<int?> lstUserMenusIDz = lstSecurityPrivileges.Select(p => p.SystemMenuCode).AsQueryable();
            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(dbContext.SystemMenus.Where(p => p.ParentID == null).Where(p => lstUserMenusIDz.Contains(p.SystemMenuCode) || userCode == 1)
                                                                                                                           .Where(p => p.SystemMenuModules.Any(x => x.SystemMenuCode == p.SystemMenuCode && x.AppModule.IsLicensed))
                                                                                                                           .OrderBy(sys => sys.SystemMenuCode).ToList());
        }

        /// <summary>
        /// Returns visible top-level menus, with no licence or privilege filter.
        /// </summary>
        public List<SystemMenuModel> GetSystemMenusForAppModuel()
        {
            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(dbContext.SystemMenus.Where(p => p.ParentID == null && p.IsVisible)
                                                                                   .OrderBy(sys => sys.SystemMenuCode).ToList());
        }
        /// <summary>
        /// Returns every menu ordered by code, with no visibility, licence or privilege filter.
        /// </summary>
        public List<SystemMenuModel> GetAllSystemMenusVIsible()
        {
            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(dbContext.SystemMenus.OrderBy(sys => sys.SystemMenuCode).ToList());
        }


        /// <summary>
        /// Returns menus flagged ShowInPrivilegePage that are linked to at least one module,
        /// whether or not that module is licensed.
        /// </summary>
        public List<SystemMenuModel> GetAllSystemMenus()
        {
            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(dbContext.SystemMenus.Where(p => p.ShowInPrivilegePage && p.SystemMenuModules.Any(x => x.SystemMenuCode == p.SystemMenuCode))
                                                                                    .OrderBy(sys => sys.SystemMenuCode).ToList());
        }

        public List<SystemMenuModel> GetSystemMenusForSearch()
        {
            // Menu codes of every licensed module link. A menu code can appear more than once,
            // which does not affect the Contains test.
            IQueryable<int> lstSystemMenuCodes = dbContext.SystemMenuModules.Where(p => p.AppModule.IsLicensed).Select(p => p.SystemMenuCode).AsQueryable();
            // Keeps leaf menus (those with no sub-menus) that are visible and licensed, and
            // projects only the code and both names.
            return dbContext.SystemMenus.Where(p => p.SubSystemMenus.Any() == false && p.IsVisible)
                                        .Where(p => lstSystemMenuCodes.Contains(p.SystemMenuCode))
                                        .Select(p => new SystemMenuModel
                                        {
                                            SystemMenuCode = p.SystemMenuCode,
                                            Name = p.Name,
                                            Arabic_Name = p.Arabic_Name
                                        }).OrderBy(sys => sys.SystemMenuCode).ToList();
        }

        #endregion
    }
}
