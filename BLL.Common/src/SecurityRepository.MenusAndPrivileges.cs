/*
 * Reads and edits the menu tree and the privilege links of users and groups through the dbContext
 * of this partial BaseRepository class. Menu reads start from the menu codes a user's privileges
 * grant, then keep only matching rows from SystemMenus, or flatten each root menu's descendants
 * into one list. Privilege writes take a string token: a plain number is a privilege ID, while a
 * token with a dash names a menu code whose type 1 privilege is found or created first. Add and
 * clear methods catch every exception and log it; adds then return false, and clears leave
 * OperationResult unchanged.
 */
namespace BLL.Common
{
    using Models.Common;
    using System.Collections.Generic;
    using DAL.Common;
    using System.Linq;
    using BLL.Base;
    using System.Data.Entity;
    using AutoMapper;
    using System;

    public partial class SecurityRepository : BaseRepository
    {
        public List<SystemMenuModel> GetSystemMenusForUser(int userCode)
        {
            // Single throws when no user has this code, so an unknown user fails here instead of
            // returning an empty list.
            int htGroupCode = dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(p => p.SecurityGroupCode).Single();
            // The user's granted privileges are reduced to a distinct set of menu codes; the query
            // below uses this in-memory set in its Contains filter.
            var lstUserMenusIDz = GetSecurityUserPrivileges(userCode, htGroupCode).ToList().Select(p => p.SystemMenuCode).ToList().Distinct();
            // Keeps only leaf menus with no sub menus. Each must be visible (menu code 3 is kept
            // even when hidden), granted to the user, and linked to at least one licensed module.
            // Only code and names are copied, and the list is sorted by code.
            return dbContext.SystemMenus
                .Where(p => p.SubSystemMenus.Any() == false && (p.IsVisible || p.SystemMenuCode == 3) && lstUserMenusIDz.Contains(p.SystemMenuCode) && p.SystemMenuModules.Any(x => x.SystemMenuCode == p.SystemMenuCode && x.AppModule.IsLicensed))
                .Select(p => new SystemMenuModel { SystemMenuCode = p.SystemMenuCode, Name = p.Name, Arabic_Name = p.Arabic_Name })
                .OrderBy(sys => sys.SystemMenuCode)
                .ToList();
        }

        public List<SystemMenuModel> GetSystemMenusContainSupMenueForUser(int userCode)
        {
            // Menu code 1 is dropped before the tree is built, so it can never appear as a root or
            // as a child.
            List<SystemMenuModel> lstSystemMenus = GetSystemMenusForBoard(userCode)
                .Where(p => p.SystemMenuCode != 1)
                .ToList();
            // Roots are the entries with no parent; each one is filled in place and returned.
            List<SystemMenuModel> lstSecSystemMenus = lstSystemMenus
                .Where(x => x.ParentID == null)
                .ToList();

            foreach (SystemMenuModel menu in lstSecSystemMenus)
            {
                // Codes of the root's direct children, the first level below it.
                List<int?> subSystemMenuCodeList = lstSystemMenus
                    .Where(p => p.ParentID == menu.SystemMenuCode)
                    .Select(p => p.SystemMenuCode)
                    .ToList();

                // Second-level entries with no action name count as grouping nodes, and their own
                // children are collected below. Example: root 10 has children 11 (with an action)
                // and 12 (without one). 12 has children 13 (no action) and 14 (action), and 13 has
                // child 15 (action). Then this list is [13].
                List<int?> subSystemMenuHaveChild = lstSystemMenus
                    .Where(p => subSystemMenuCodeList.Contains(p.ParentID) && string.IsNullOrEmpty(p.ActionName))
                    .Select(p => p.SystemMenuCode)
                    .ToList();

                // Collects second-level entries that have both controller and action. In the
                // example this gives [14].
                List<SystemMenuModel> lstsubSystemMenus = lstSystemMenus
                    .Where(p => subSystemMenuCodeList.Contains(p.ParentID) && !string.IsNullOrEmpty(p.ControllerName) && !string.IsNullOrEmpty(p.ActionName))
                    .ToList();
                // Appends the direct children that have both controller and action, giving [14,
                // 11] in the example. Actionless children such as 12 are left out.
                lstsubSystemMenus.AddRange(lstSystemMenus.Where(p => p.ParentID == menu.SystemMenuCode && !string.IsNullOrEmpty(p.ControllerName) && !string.IsNullOrEmpty(p.ActionName)).ToList());
                // Appends the third-level entries under the grouping nodes, which in the example
                // adds 15 for a final [14, 11, 15]. Deeper levels are never reached.
                lstsubSystemMenus.AddRange(lstSystemMenus
                    .Where(p => subSystemMenuHaveChild.Contains(p.ParentID) && !string.IsNullOrEmpty(p.ControllerName) && !string.IsNullOrEmpty(p.ActionName))
                    .ToList()
                    );

                // Each entry is copied with only code, names and parent, so the nested lists of
                // the source entries are not carried along.
                menu.SubSystemMenuList = lstsubSystemMenus
                    .Select(p => new SystemMenuModel { SystemMenuCode = p.SystemMenuCode, Name = p.Name, Arabic_Name = p.Arabic_Name, ParentID = p.ParentID, SubSystemMenus = null })
                    .ToList();
                // The root keeps only its flattened SubSystemMenuList.
                menu.SubSystemMenus = null;
            }
            return lstSecSystemMenus;
        }

        /// <summary>
        /// Single throws unless exactly one menu has this code. The model carries only code, action
        /// and controller.
        /// </summary>
        public SystemMenuModel GetSystemMenu(int menuCode)
        {
            return dbContext.SystemMenus
                .Where(p => p.SystemMenuCode == menuCode)
                .Select(p => new SystemMenuModel { SystemMenuCode = p.SystemMenuCode, ActionName = p.ActionName, ControllerName = p.ControllerName }).
                Single();
        }
        /// <summary>
        /// There are three outcomes. If the menu code is not among the user's menu codes, an empty
        /// model with default values comes back. A permitted but missing menu gives null, and a
        /// duplicated code throws from SingleOrDefault.
        /// </summary>
        public SystemMenuModel GetSystemMenu(int userCode, int menuCode)
        {
            var Privilages = GetUserMenusIDz(userCode);
            if (!Privilages.Any(p => p == menuCode))
            {
                return new SystemMenuModel();
            }
            else
            {
                return dbContext.SystemMenus
                    .Where(p => p.SystemMenuCode == menuCode)
                    .Select(p => new SystemMenuModel { SystemMenuCode = p.SystemMenuCode, ActionName = p.ActionName, ControllerName = p.ControllerName })
                    .SingleOrDefault();
            }
        }

        /// <summary>
        /// Loads every detail row of the group and maps the list with AutoMapper; an unknown group
        /// gives an empty list.
        /// </summary>
        public List<SecurityGroupDetailModel> GetSecurityGroupDetail(int groupId)
        {
            return Mapper.Map<List<SecurityGroupDetail>, List<SecurityGroupDetailModel>>(
                dbContext.SecurityGroupDetails.Where(p => p.SecurityGroupID == groupId).ToList());
        }

        /// <summary>
        /// Same as the group variant, but for rows tied directly to one user.
        /// </summary>
        public List<SecurityUserDetailModel> GetSecurityUserDetail(int userId)
        {
            return Mapper.Map<List<SecurityUserDetail>, List<SecurityUserDetailModel>>(
                dbContext.SecurityUserDetails.Where(p => p.SecurityUserID == userId).ToList());
        }

        public List<SecurityPrivilegeModel> GetSecurityGroupPrivileges(int groupId)
        {
            // This stays an IQueryable, so the privilege IDs are folded into the next query as a
            // subquery and are not loaded first.
            IQueryable<int> lstGroupPrivileges = dbContext.SecurityGroupDetails.Where(p => p.SecurityGroupID == groupId).Select(p => p.PrivilegeID).AsQueryable();
            // Keeps only privileges whose menu has ShowInPrivilegePage set.
            return Mapper.Map<List<SecurityPrivilege>, List<SecurityPrivilegeModel>>(
                dbContext.SecurityPrivileges.Where(p => lstGroupPrivileges.Contains(p.ID) && p.SystemMenu.ShowInPrivilegePage).Distinct().ToList());
        }

        public List<SecurityPrivilegeModel> GetSecurityPrivilegesByModuel(int moduelId)
        {
            // Menu codes attached to the module. These are used as a subquery like the group
            // lookup above.
            IQueryable<int> lstSystemMenuCodes = dbContext.SystemMenuModules.Where(p => p.AppModuleCode == moduelId).Select(p => p.SystemMenuCode).AsQueryable();
            return Mapper.Map<List<SecurityPrivilege>, List<SecurityPrivilegeModel>>(
                dbContext.SecurityPrivileges.Where(p => lstSystemMenuCodes.Contains((int)p.SystemMenuCode)).Distinct().ToList());
        }

        /// <summary>
        /// Loads the whole privilege table with no filter.
        /// </summary>
        public List<SecurityPrivilegeModel> GetAllSecurityPrivileges()
        {
            return Mapper.Map<List<SecurityPrivilege>, List<SecurityPrivilegeModel>>(
                dbContext.SecurityPrivileges.ToList());
        }

        /// <summary>
        /// Removes every detail row linking this user to the parsed privilege ID. OperationResult
        /// gets the number of rows written, which is 0 when none matched.
        /// </summary>
        public void ClearUserPrivilage(string privilage, int userId)
        {
            string privilages = privilage;
            int itemPrivilage;
            try
            {
                string[] privList = privilages.Split('-');

                // Picks the part after the first dash when it is not blank, otherwise the part
                // before it. For example, "12" gives 12, "x-40" gives 40 and "7-" gives 7. Text
                // that is not numeric throws a FormatException, which ends in the catch below.
                itemPrivilage = privList.Length > 1 ? privList[1].Trim() != string.Empty
                    ? Convert.ToInt32(privList[1])
                    : Convert.ToInt32(privList[0])
                    : Convert.ToInt32(privList[0]);

                // Here the parsed number is always used as a privilege ID, even for a token with a
                // dash.
                dbContext.SecurityUserDetails.RemoveRange(dbContext.SecurityUserDetails.Where(p => p.PrivilegeID == itemPrivilage && p.SecurityUserID == userId));
                OperationResult = dbContext.SaveChanges();
            }
            catch (Exception ex)
            {
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.Error, "ClearUserPrivilage");
            }
        }

        /// <summary>
        /// Group counterpart of ClearUserPrivilage, with the same token parsing and the same
        /// logging of errors.
        /// </summary>
        public void ClearGroupPrivilage(string privilage, int groupId)
        {
            string privilages = privilage;
            int itemPrivilage;
            try
            {
                string[] privList = privilages.Split('-');

                itemPrivilage = privList.Length > 1 ? privList[1].Trim() != string.Empty
                    ? Convert.ToInt32(privList[1])
                    : Convert.ToInt32(privList[0])
                    : Convert.ToInt32(privList[0]);

                dbContext.SecurityGroupDetails.RemoveRange(dbContext.SecurityGroupDetails.Where(p => p.PrivilegeID == itemPrivilage && p.SecurityGroupID == groupId));
                OperationResult = dbContext.SaveChanges();
            }
            catch (Exception ex)
            {
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.Error, "ClearGroupPrivilage");
            }
        }

        /// <summary>
        /// Returns true only when a new user detail row was saved. It returns false when the
        /// privilege was already held by the group or the user, when the menu code does not exist,
        /// or when an error was logged.
        /// </summary>
        public bool AddUserPrivilege(int groupId, string privilage, int userId, DateTime creationDate, int createdBy)
        {
            try
            {
                int result = 0;
                string privilages = privilage;

                string[] privList = privilages.Split('-');

                // Parses the token in the same way as the clear methods. For "x-40", 40 is read as
                // a menu code in the dash branch below.
                int itemPrivilage = privList.Length > 1 ? privList[1].Trim() != string.Empty
                    ? Convert.ToInt32(privList[1])
                    : Convert.ToInt32(privList[0])
                    : Convert.ToInt32(privList[0]);
                // With no dash, the number is taken directly as a privilege ID.
                if (!privilages.Contains("-"))
                {
                    result = SecurityUser_AddPrivilege(itemPrivilage, groupId, userId, creationDate, createdBy);
                }
                else
                {
                    // This checks for a type 1 privilege for the menu code, so an existing one is
                    // reused rather than created again.
                    if (!dbContext.SecurityPrivileges.Any(c => c.SystemMenuCode == itemPrivilage && c.PrivilegeType == 1))
                    {
                        // If no menu has this code, nothing is created and result stays 0, so the
                        // method returns false.
                        var menu = dbContext.SystemMenus.SingleOrDefault(c => c.SystemMenuCode == itemPrivilage);
                        if (menu != null)
                        {
                            // The new ID is the highest existing ID plus one, or 1 when the table
                            // is empty. For example, a highest ID of 40 gives 41.
                            var maxId = dbContext.SecurityPrivileges.OrderByDescending(c => c.ID).FirstOrDefault();
                            var privilege = new SecurityPrivilege()
                            {
                                DescriptionAR = menu.Arabic_Name
                                ,
                                DescriptionEN = menu.Name
                                ,
                                SystemMenuCode = menu.SystemMenuCode
                                ,
                                ID = maxId != null ? maxId.ID + 1 : 1
                                ,
                                PrivilegeType = 1,
                            };
                            dbContext.SecurityPrivileges.Add(privilege);
                            // The privilege is saved before the user link is added, so the link
                            // points at an existing row.
                            dbContext.SaveChanges();
                            result = SecurityUser_AddPrivilege(privilege.ID, groupId, userId, creationDate, createdBy);
                        }
                    }
                    else
                    {
                        // The Any check above found a matching privilege, and this fetches it to
                        // read its ID.
                        var privilege = dbContext.SecurityPrivileges.FirstOrDefault(c => c.SystemMenuCode == itemPrivilage && c.PrivilegeType == 1);
                        if (privilege != null)
                        {
                            result = SecurityUser_AddPrivilege(privilege.ID, groupId, userId, creationDate, createdBy);
                        }
                    }
                }
                // SaveChanges returns the number of rows written, so any positive count means the
                // link was stored.
                return result > 0 ? true : false;
            }
            catch (Exception ex)
            {
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.Error, "AddUserPrivilege");
                return false;
            }
        }

        /// <summary>
        /// Returns 0 without writing when the user's group already grants the privilege, or when
        /// the user already holds it directly. Otherwise it saves one user detail row and returns
        /// the count of rows written.
        /// </summary>
        private int SecurityUser_AddPrivilege(int privilegeId, int groupId, int userId, DateTime creationDate, int createdBy)
        {
            if (dbContext.SecurityGroupDetails.Any(p => p.PrivilegeID == privilegeId && p.SecurityGroupID == groupId))
            {
                return 0;
            }
            else
            {
                if (dbContext.SecurityUserDetails.Any(p => p.PrivilegeID == privilegeId && p.SecurityUserID == userId))
                {
                    return 0;
                }
                else
                {
                    SecurityUserDetail userPrivilege = new SecurityUserDetail();
                    userPrivilege.PrivilegeID = privilegeId;
                    userPrivilege.SecurityUserID = userId;
                    userPrivilege.CreatedBy = createdBy;
                    userPrivilege.CreationDate = creationDate;
                    dbContext.SecurityUserDetails.Add(userPrivilege);
                    return dbContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Mirrors AddUserPrivilege, but links the privilege to the group only, with the same token
        /// rules and the same ID generation.
        /// </summary>
        public bool AddGroupPrivilege(int groupId, string privilage, DateTime creationDate, int createdBy)
        {
            try
            {
                int result = 0;
                string privilages = privilage;

                string[] privList = privilages.Split('-');

                int itemPrivilage = privList.Length > 1 ? privList[1].Trim() != string.Empty
                    ? Convert.ToInt32(privList[1])
                    : Convert.ToInt32(privList[0])
                    : Convert.ToInt32(privList[0]);
                if (!privilages.Contains("-"))
                {
                    result = SecurityGroup_AddPrivilege(itemPrivilage, groupId, creationDate, createdBy);
                }
                else
                {
                    if (!dbContext.SecurityPrivileges.Any(c => c.SystemMenuCode == itemPrivilage && c.PrivilegeType == 1))
                    {
                        var menu = dbContext.SystemMenus.SingleOrDefault(c => c.SystemMenuCode == itemPrivilage);
                        if (menu != null)
                        {
                            // Same next-ID rule as for users: the highest ID plus one, or 1 on an
                            // empty table.
                            var maxId = dbContext.SecurityPrivileges.OrderByDescending(c => c.ID).FirstOrDefault();
                            var privilege = new SecurityPrivilege()
                            {
                                DescriptionAR = menu.Arabic_Name
                                ,
                                DescriptionEN = menu.Name
                                ,
                                SystemMenuCode = menu.SystemMenuCode
                                ,
                                ID = maxId != null ? maxId.ID + 1 : 1
                                ,
                                PrivilegeType = 1,
                            };
                            dbContext.SecurityPrivileges.Add(privilege);
                            // The privilege is saved before the group link refers to its ID.
                            dbContext.SaveChanges();
                            result = SecurityGroup_AddPrivilege(privilege.ID, groupId, creationDate, createdBy);
                        }
                    }
                    else
                    {
                        var privilege = dbContext.SecurityPrivileges.FirstOrDefault(c => c.SystemMenuCode == itemPrivilage && c.PrivilegeType == 1);
                        if (privilege != null)
                        {
                            result = SecurityGroup_AddPrivilege(privilege.ID, groupId, creationDate, createdBy);
                        }
                    }
                }
                // True only when a new group detail row was written.
                return result > 0 ? true : false;
            }
            catch (Exception ex)
            {
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.Error, "AddGroupPrivilege");
                return false;
            }
        }

        /// <summary>
        /// Only duplicates within the same group are checked; user-level rows are not consulted.
        /// </summary>
        private int SecurityGroup_AddPrivilege(int privilegeId, int groupId, DateTime creationDate, int createdBy)
        {
            if (dbContext.SecurityGroupDetails.Any(p => p.PrivilegeID == privilegeId && p.SecurityGroupID == groupId))
            {
                return 0;
            }
            else
            {
                dbContext.SecurityGroupDetails.Add(
                    new SecurityGroupDetail
                    {
                        PrivilegeID = privilegeId,
                        SecurityGroupID = groupId,
                        CreatedBy = createdBy,
                        CreationDate = creationDate
                    });
                return dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Returns null when no user has this name. If several do, the first row returned is used.
        /// </summary>
        public SecurityUserModel GetUserByUserName(string userName)
        {
            return dbContext.SecurityUsers.Where(p => p.UserName == userName)
                .Include(x => x.Employee)
                .Select(p => new SecurityUserModel
                {
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    EmployeeCode = p.EmployeeCode,
                    Email = p.Email,
                    Password = p.Password,
                    RandomPasswordStatus = p.RandomPasswordStatus,
                    IsFirstLogin = p.IsFirstLogin,
                    Employee = new Models.BasicData.EmployeeModel
                    {
                        Sex = p.Employee.Sex,
                        EmployeeGuide = p.Employee.EmployeeGuide
                    },
                    SecurityUserLocations = p.SecurityUserLocations.Select(s => new SecurityUserLocationModel
                    {
                        LocationCode = s.LocationCode,
                        LocationName = LanguageId == Models.Base.Languages.Arabic ? s.Location.Arabic_Name : s.Location.Name,
                        IsMainLocation = s.Location.IsMain ?? false
                    }).ToList()
                }).FirstOrDefault();
        }
    }
}
