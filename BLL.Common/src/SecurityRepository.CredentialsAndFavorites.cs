/*
 * Handles user credentials and favorite menus for the security repository. It generates random
 * eight-character strings and updates a user's password, random-password status and email, copying
 * the email to the employee row and to the payroll database. It also toggles a user's favorite
 * menus and builds a tree of favorite leaf menus grouped under their top-level menus. The five
 * most-used menus, counted from audit rows, are cached per user for an hour.
 */
using AutoMapper;
using BLL.Base;
using Dapper;
using DAL.Base45;
using DAL.Common;
using Models.Base;
using Models.Common;
using Models.Personal;
using DALTATOWeb.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Caching;
using System.Security.Cryptography;

using Models.Recruitment;
using System.Text;
using DALTATO.Utilities;

namespace BLL.Common
{
    public partial class SecurityRepository : BaseRepository
    {
        #region Login Credentials
        /// <summary>
        /// Builds an eight-character string from a 62-symbol alphabet; each character takes four
        /// cryptographic random bytes read as an unsigned integer modulo 62, so a value of 125
        /// gives index 1, which is 'B'.
        /// </summary>
        public string GetRandomString()
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            using (var random = RandomNumberGenerator.Create())
            {
                var buffer = new byte[4];
                // Enumerable.Repeat only drives eight iterations; the repeated string values are
                // ignored and each character is drawn inside the lambda.
                var outString = new string(Enumerable.Repeat(chars, 8).Select(_ =>
                {
                    random.GetBytes(buffer);
                    return chars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)chars.Length)];
                }).ToArray());

                return outString;
            }
        }
        /// <summary>
        /// Writes the user's new password, email and status in one SaveChanges, then copies the
        /// email to the payroll database. Returns the number of rows saved, which counts the
        /// employee row too when it was changed.
        /// </summary>
        public int RandomPassword(SecurityUserModel securityUser, byte randomPasswordStatus)
        {
            var objEntity = dbContext.SecurityUsers.SingleOrDefault(u => u.SecurityUserCode == securityUser.SecurityUserCode);

            // The password is encrypted and stored only when an email is also supplied; a password
            // given with a null email is left unchanged.
            if (securityUser.Password != null && securityUser.Email != null)
            {
                objEntity.Password = EncryptionManager.Encrypt(securityUser.Password);
            }
            if (securityUser.Email != null)
            {
                objEntity.Email = securityUser.Email;
            }

            // The status is written on every call, even when neither password nor email is
            // supplied.
            objEntity.RandomPasswordStatus = randomPasswordStatus;
            dbContext.Entry(objEntity).State = EntityState.Modified;

            if (securityUser.Email != null)
            {
                // The matching employee row, if any, gets the same email so both tables are saved
                // together in the SaveChanges below.
                var emp = dbContext.Employees.SingleOrDefault(p => p.EmployeeCode == securityUser.EmployeeCode);
                if (emp != null)
                {
                    emp.EMail = securityUser.Email;
                    dbContext.Entry(emp).State = EntityState.Modified;
                }
            }
            int savedSuccessFully = dbContext.SaveChanges();
            // The payroll database is updated only after the local save reports rows and an email
            // was given; a null EmployeeCode is sent as 0.
            if (savedSuccessFully > 0 && securityUser.Email != null)
            {
                UpdateEmployeeEmail(securityUser.Email, securityUser.EmployeeCode.GetValueOrDefault());
            }

            return savedSuccessFully;
        }
        /// <summary>
        /// Runs a parameterized Dapper UPDATE against the payroll connection. Any exception is
        /// caught and discarded, so callers are never told whether the row changed.
        /// </summary>
        public void UpdateEmployeeEmail(string eMail, int employeeCode)
        {
            try
            {
                using (IDbConnection cnn = new SqlConnection(AppBranchProperties.PayrollAppConnection))
                {
                    string sql = @"UPDATE Employees SET EMail = @eMail WHERE EmployeeCode = @employeeCode";

                    cnn.Execute(sql, new
                    {
                        eMail,
                        employeeCode
                        
                    });
                }
            }
            catch (Exception exc)
            {

            }

        }

        /// <summary>
        /// Returns null both when no employee has that code and when the employee's Sex is null.
        /// </summary>
        public bool? GetSex(int employeeCode)
        {
            return dbContext.Employees.Where(x => x.EmployeeCode == employeeCode).Select(h => h.Sex).FirstOrDefault();
        }

        #endregion


        #region Favorite

        /// <summary>
        /// Toggles or reorders a favorite. An existing row with orderNo above 0 gets the new order;
        /// an existing row with orderNo of 0 or less is deleted; a missing row is added with
        /// OrderNo 0, ignoring orderNo. Two calls with 0 therefore add and then remove the
        /// favorite. The SaveChanges count is stored in OperationResult and returned.
        /// </summary>
        public int UpdateFavoritePage(int systemMenusCode, int orderNo, int securityUserCode)
        {
            var findFavoritePages = dbContext.SecurityUserFavoriteMenus.FirstOrDefault(p => p.SystemMenuCode == systemMenusCode && p.SecurityUserCode == securityUserCode);
            if (findFavoritePages != null)
            {
                if (orderNo > 0)
                {
                    findFavoritePages.OrderNo = orderNo;
                    dbContext.Entry(findFavoritePages).State = EntityState.Modified;
                }
                else
                    dbContext.SecurityUserFavoriteMenus.Remove(findFavoritePages);
            }
            else
            {
                var objEntity = new SecurityUserFavoriteMenu
                {
                    SystemMenuCode = systemMenusCode,
                    SecurityUserCode = securityUserCode,
                    OrderNo = 0
                };
                dbContext.SecurityUserFavoriteMenus.Add(objEntity);
            }

            OperationResult = dbContext.SaveChanges();
            return OperationResult;
        }

        public List<SystemMenuModel> GetSystemMenusWithFavorites(int securityUserCode)
        {
            // Only favorites whose IsMobile is false are counted.
            var favoriteMenuCodes = dbContext.SecurityUserFavoriteMenus.Where(f => f.SecurityUserCode == securityUserCode && f.IsMobile == false).Select(f => f.SystemMenuCode).ToList();

            var allMenus = new List<SystemMenuModel>();
            // User code 1 reads its menus from a different source than every other user.
            allMenus = securityUserCode == 1 ? GetSystemMenusForBoardUserDaltato() : GetSystemMenusForBoard(securityUserCode);

            // ToDictionary throws if two menus share a SystemMenuCode; the dictionary is used
            // below to walk up parent links.
            var allMenusDic = allMenus.ToDictionary(m => m.SystemMenuCode);

            // Keeps only favorites that are leaves, meaning no menu names them as parent, so a
            // favorited group menu is dropped here.
            var favoriteMenus =
                allMenus.Where(m => favoriteMenuCodes.Contains(m.SystemMenuCode.Value))
                    .Where(m => !allMenus.Any(x => x.ParentID == m.SystemMenuCode))
                    .ToList();
            // Top-level menus have no ParentID; they become the groups of the result, visited in
            // Sequence order.
            var parentMenus = allMenus.Where(m => !m.ParentID.HasValue);
            var result = new List<SystemMenuModel>();
            foreach (var parentMenu in parentMenus.OrderBy(m => m.Sequence))
            {
                var subMenus = new List<SystemMenuModel>();

                foreach (var menu in favoriteMenus)
                {
                    var tempMenu = menu;
                    // Climbs parent links to the favorite's top-level menu. For leaf 30 under 20
                    // under 10 the loop goes 30 to 20 to 10 and stops. A parent missing from
                    // allMenus makes the lookup throw.
                    while (tempMenu.ParentID.HasValue)
                    {
                        tempMenu = allMenusDic[tempMenu.ParentID.Value];
                    }

                    // Favorites belonging to another top-level menu are skipped, so each favorite
                    // appears exactly once, under its own root.
                    if (tempMenu.SystemMenuCode != parentMenu.SystemMenuCode) continue;
                    // Intermediate levels are flattened away: the leaf is listed directly under
                    // its root while keeping its own ParentID, such as 20 in the example above.
                    subMenus.Add(new SystemMenuModel
                    {
                        SystemMenuCode = menu.SystemMenuCode,
                        Name = menu.Name,
                        Arabic_Name = menu.Arabic_Name,
                        ParentID = menu.ParentID,
                        ControllerName = menu.ControllerName,
                        ActionName = menu.ActionName,
                        ImageURL = menu.ImageURL,
                        HTTPMethod = menu.HTTPMethod,
                        Sequence = menu.Sequence,
                        IsVisible = menu.IsVisible,
                        ShowInPrivilegePage = menu.ShowInPrivilegePage,
                        IsFavorite = true,
                        SubSystemMenuList = new List<SystemMenuModel>()
                    });
                }
                // Top-level menus with no favorite leaves are left out of the result entirely.
                if (!subMenus.Any()) continue;
                result.Add(new SystemMenuModel
                {
                    SystemMenuCode = parentMenu.SystemMenuCode,
                    Name = parentMenu.Name,
                    Arabic_Name = parentMenu.Arabic_Name,
                    ParentID = null,
                    ControllerName = parentMenu.ControllerName,
                    ActionName = parentMenu.ActionName,
                    ImageURL = parentMenu.ImageURL,
                    HTTPMethod = parentMenu.HTTPMethod,
                    Sequence = parentMenu.Sequence,
                    IsVisible = parentMenu.IsVisible,
                    ShowInPrivilegePage = parentMenu.ShowInPrivilegePage,
                    IsFavorite = favoriteMenuCodes.Contains(parentMenu.SystemMenuCode.Value),
                    SubSystemMenuList = subMenus.OrderBy(m => m.Sequence).ToList()
                });
            }

            return result;
        }

        /// <summary>
        /// we need to filter favorite menu links to display for each menu : only first level and the last level
        /// </summary>
        /// <param name="menus"></param>
        /// <returns></returns>
        private List<SystemMenuModel> FilterToFirstAndLastLevelFavorites(List<SystemMenuModel> menus)
        {
            // Rebuilds the tree recursively, keeping a menu when it is top-level, marked favorite,
            // or has a kept descendant. Each SubSystemMenuList must be non-null, since every level
            // is recursed into.
            List<SystemMenuModel> result = new List<SystemMenuModel>();
            foreach (var menu in menus)
            {
                // Children are filtered first so the decision for this menu can depend on whether
                // any of them survived.
                var subs = FilterToFirstAndLastLevelFavorites(menu.SubSystemMenuList);
                if (menu.ParentID == null || menu.IsFavorite || subs.Any())
                {
                    // New objects are created, so the input tree is left unmodified.
                    result.Add(new SystemMenuModel
                    {
                        SystemMenuCode = menu.SystemMenuCode,
                        Name = menu.Name,
                        Arabic_Name = menu.Arabic_Name,
                        ParentID = menu.ParentID,
                        ControllerName = menu.ControllerName,
                        ActionName = menu.ActionName,
                        ImageURL = menu.ImageURL,
                        HTTPMethod = menu.HTTPMethod,
                        Sequence = menu.Sequence,
                        IsVisible = menu.IsVisible,
                        ShowInPrivilegePage = menu.ShowInPrivilegePage,
                        IsFavorite = menu.IsFavorite,
                        SubSystemMenuList = subs
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Sort sub menus recursively by sequence
        /// </summary>
        /// <param name="menus"></param>
        private void SortMenusRecursively(List<SystemMenuModel> menus)
        {
            foreach (var menu in menus)
            {
                // Sorts in place, level by level; a null Sequence sorts as 0, ahead of positive
                // sequences.
                menu.SubSystemMenuList = menu.SubSystemMenuList.OrderBy(m => m.Sequence.GetValueOrDefault()).ToList();
                SortMenusRecursively(menu.SubSystemMenuList);
            }
        }

        /// <summary>
        /// 5 most used menus of the user
        /// </summary>
        /// <param name="logConnectionString"></param>
        /// <param name="securityUserCode"></param>
        /// <returns></returns>
        public List<SystemMenuModel> GetMostRecentSystemMenus(string logConnectionString, int securityUserCode)
        {
            try
            {
                // Each user has their own cache entry in the process-wide default cache, and every
                // caller receives the same cached list instance.
                var key = string.Format("MostMenusRecents_{0}", securityUserCode);
                var cache = MemoryCache.Default;
                var cached = cache.Get(key) as List<SystemMenuModel>;
                if (cached != null) return cached;
                var sb = new StringBuilder();

                // Counts audit rows per menu for the user and takes the five menus with the most
                // rows.
                sb.AppendLine(" SELECT TOP (5) MenuCode  FROM dbo.AuditData ");
                sb.AppendLine("   WHERE UserCode = @UserCode AND MenuCode IS NOT NULL");
                sb.AppendLine("    GROUP BY MenuCode   ORDER BY COUNT(*) DESC ");
                var parameters = new Dictionary<string, object> { { "UserCode", securityUserCode } };
                var topMenuCodes = DapperDataLayer.Query<int>(logConnectionString, sb.ToString(), parameters).ToList();

                // An empty result is returned without being cached, so users with no audit rows
                // query the log database on every call.
                if (!topMenuCodes.Any()) return new List<SystemMenuModel>();

                // The menus are loaded by an IN-style filter and mapped; the list is not reordered
                // by usage count.
                var managerialMenus =
                    Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(
                        dbContext.SystemMenus.Where(p => topMenuCodes.Contains(p.SystemMenuCode)).ToList());

                var policy = new CacheItemPolicy
                {
                    AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(60),
                    Priority = CacheItemPriority.Default
                };

                cache.Set(key, managerialMenus, policy);
                return managerialMenus;
            }
            catch (Exception exception)
            {
                // Any failure, including in the log query or mapping, yields an empty list, which
                // is not cached.
                return new List<SystemMenuModel>();
            }
        }

        #endregion
    }
}
