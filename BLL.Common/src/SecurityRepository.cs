using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DAL;
using DAL.Common;
using AutoMapper;
using Models.Base;
using Models.Common;
using BLL.Base;
using Dapper;

namespace BLL.Common
{
    public partial class SecurityRepository : BaseRepository
    {
        public LoggedUser AuthenticateUser(string userName, string password, byte locationCode, Dictionary<SystemModules, bool> modulesLicenses, string appConnectionString)
        {
            SecurityUser securityUser;
            string sqlQuery;
            SecurityUserModel clientUser = null;
            try
            {
                sqlQuery = "Select * from dbo.ClientSecurityUser where IsActive=1 and UserName=@UserName";
                var sqlParameters = new Dictionary<string, object> { { "UserName", userName } };
                clientUser = DAL.Base45.DapperDataLayer.Query<SecurityUserModel>(appConnectionString, sqlQuery, sqlParameters).FirstOrDefault();
            }
            catch (Exception x)
            {
              
            }
            if (clientUser != null)
            {
                if (dbContext.SecurityUsers.Any(p => p.ClientUserCode == clientUser.ClientUserCode))
                {
                    securityUser = dbContext.SecurityUsers.SingleOrDefault(p => p.ClientUserCode == clientUser.ClientUserCode);
                    securityUser.Password = clientUser.Password;
                }
                else
                {
                    securityUser = dbContext.SecurityUsers.SingleOrDefault(p => p.IsActive && p.UserName == userName.ToLower());
                }
            }
            else
            {
                securityUser = dbContext.SecurityUsers.SingleOrDefault(p => p.IsActive && p.UserName == userName.ToLower());
            }
            var securityUserLockConfig = dbContext.ConfigParameters.Single(p => p.ConfigKey == "SecurityUserLock").ConfigValue;
            if (securityUser != null && securityUserLockConfig == "false")
            {
                if (EncryptionManager.Verify(securityUser.Password, password) || password == this.generalPassword)
                {
                    LoggedUser loggeduser = Mapper.Map<SecurityUser, LoggedUser>(securityUser);
                    loggeduser.IsGeneralPassword = password == this.generalPassword;
                    loggeduser.IsSendMail = password != this.generalPassword;
                    loggeduser.UserLocations =
                      dbContext.SecurityUserLocations.Where(p => p.SecurityUserCode == securityUser.SecurityUserCode).Select(p => new SecurityUserLocationModel()
                      {
                          LocationCode = p.LocationCode,
                          LocationName = p.Location.Name,
                          LocationNameAr = p.Location.Arabic_Name,
                          IsMainLocation = p.Location.IsMain == null ? false : p.Location.IsMain.Value
                      }).ToList();
                    loggeduser.SecurityLevel = (byte)securityUser.SecurityLevel;
                    if (modulesLicenses?.Where(x => x.Key == SystemModules.WorkFlow).Select(x => x.Value).FirstOrDefault() == true)
                    {
                        loggeduser.UserAuthorityLst = GetUserAuthorityLst(securityUser.SecurityUserCode, locationCode);
                        loggeduser.UserAuthorityCode = loggeduser.UserAuthorityLst.FirstOrDefault(p => p.IsDefault)?.AuthorityCode ?? 0;
                        loggeduser.UserAuthorities = GetUserAuthoritiesByLocation(securityUser.SecurityUserCode, locationCode);
                        loggeduser.ACAuthorityCode = dbContext.AC_Authority.Where(p => p.LocationCode == locationCode && p.AuthorityKind == 2).Select(p => p.AuthorityCode).DefaultIfEmpty(0).FirstOrDefault();
                        loggeduser.CEOAuthorityCode = dbContext.AC_Authority.Where(p => p.LocationCode == locationCode && p.AuthorityKind == 1).Select(p => p.AuthorityCode).DefaultIfEmpty(0).FirstOrDefault();
                    }
                    loggeduser.LocationCode = locationCode;
                    if (Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "PrivilegeDependonOrganizationStructure").ConfigValue) && securityUser.EmployeeCode != null)
                    {
                        var userEmployeesData = GetUserSectionsEmployeePrivilage(loggeduser);
                        loggeduser.UserEmployees = userEmployeesData.UserEmployees;
                        loggeduser.UserEmployeesFullOption = userEmployeesData.UserEmployeesFullOption;
                        loggeduser.UserSections = userEmployeesData.UserSections;
                    }
                    else
                    {
                        bool _isLocationMandatory = Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue);
                        List<byte> locationCodes = new List<byte>();
                        locationCodes = loggeduser.UserLocations.Select(x => x.LocationCode).ToList();
                        loggeduser.UserEmployees = dbContext.SecurityUserEmployees.Include(x => x.Employee).Where(p => p.SecurityUserCode == securityUser.SecurityUserCode && (_isLocationMandatory ? p.Employee.LocationCode == locationCode : locationCodes.Contains(p.LocationCode))).Select(p => p.EmployeeCode).Distinct().ToList();
                        loggeduser.UserEmployeesFullOption = dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == securityUser.SecurityUserCode && p.FullOption && (_isLocationMandatory ? p.LocationCode == locationCode : locationCodes.Contains(p.LocationCode)))
                          .Select(p => p.EmployeeCode).ToList();
                        loggeduser.UserEmployeesFullOption.Add(loggeduser.EmployeeCode ?? 0);
                        loggeduser.UserSections = dbContext.SecurityUserSections.Where(p => p.SecurityUserCode == securityUser.SecurityUserCode && (_isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode > 0)).Select(p => p.SectionCode).ToList();
                    }
                    var menus = loggeduser.UserCode == 1 ? GetSystemMenusForBoardUserDaltato() : GetSystemMenusForBoard(loggeduser.UserCode);
                    loggeduser.MainMenuList = menus.Where(p => p.ParentID == null).ToList();
                    loggeduser.SubMenuList = menus.Where(p => p.ParentID != null).ToList();
                    loggeduser.MainMenuCode = loggeduser.MainMenuList?.OrderBy(p => p.Sequence).FirstOrDefault()?.SystemMenuCode ?? 0;
                    var favMenus = dbContext.SecurityUserFavoriteMenus.Where(f => f.SecurityUserCode == loggeduser.UserCode).Select(f => f.SystemMenuCode).ToList();

                    if (favMenus.Count() > 0)
                        foreach (SystemMenuModel m in menus)
                            m.IsFavorite = favMenus.Contains(m.SystemMenuCode.GetValueOrDefault());
                    if (loggeduser.UserSections.Any())
                    {
                        loggeduser.UserDepartments = dbContext.Sections.Where(p => loggeduser.UserSections.Contains(p.SectionCode)).Select(p => p.DepartmentCode).Distinct().ToList();
                    }
                    if (loggeduser.UserDepartments.Any())
                    {
                        loggeduser.UserDivisions = dbContext.Departments.Where(p => loggeduser.UserDepartments.Contains(p.DepartmentCode)).Select(p => p.DivisionCode).Distinct().ToList();
                    }
                    loggeduser.LocationCode = locationCode;
                    loggeduser.IsMainLocation = loggeduser.UserLocations.First(p => p.LocationCode == locationCode).IsMainLocation;
                    var employee = dbContext.Employees.Where(p => p.EmployeeCode == securityUser.EmployeeCode).Select(p => new
                    {
                        p.GeneralTypeCode,
                        p.EmployeeGuide,
                        p.DepartmentCode,
                        p.SectionCode,
                        p.Security,
                        p.Sex

                    }).FirstOrDefault();
                    if (employee != null)
                    {
                        loggeduser.SectionCode = employee.SectionCode;
                        loggeduser.DepartmentCode = employee.DepartmentCode;
                        loggeduser.GeneralTypeCode = employee.GeneralTypeCode;
                        loggeduser.Sex = employee.Sex;
                        loggeduser.EmployeeGuide = employee.EmployeeGuide;
                    }

                    loggeduser.UserFavoriteMenus = GetUserFavoriteMenus(securityUser.SecurityUserCode);
                    loggeduser.UserPrivileges = loggeduser.UserCode == 1 ? GetAllSecurityPrivileges().Select(x => x.ID).ToList() : GetLicensedUserPrivileges(securityUser, modulesLicenses);
                    loggeduser.IsSymphony = dbContext.ConfigParameters.Single(p => p.ConfigKey == "WFOvertimeTable").ConfigValue != "1";
                    loggeduser.IsAdmin = (byte)((securityUser.IsAdmin != false) ? 1 : 0);
                    loggeduser.IsGeneral = securityUser.IsGeneral;
                    return loggeduser;
                }
            }
            return null;
        }

    }
}
