/*
 * Resolves what a security user may do and see, and checks and applies password changes.
 * Privileges come from the user's group plus the user's own grants, optionally filtered by which
 * licensed modules their menus belong to. Authorities are those whose assignment date window
 * covers today, plus any delegated authorities. Password flows first pick a policy, either the one
 * on the user's security group or one built from config parameters, and then test the request
 * against it. Results are reported as negative or positive integer codes, either returned or
 * written to OperationResult, with the first failing check deciding the code.
 */
#region using

using AutoMapper;
using Models.Common;
using DAL.Common;
using Models.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using System.Linq;
using System.Linq.Expressions;
using Dapper;
using BLL.Base;
using System.Runtime.Caching;
using System.Web;
#endregion

namespace BLL.Common
{
    public partial class SecurityRepository : BaseRepository
    {
        #region Get User Authority value by securityUserCode

        /// <summary>
        /// Get User Privileges
        /// </summary>
        /// <param name="result">security user</param>
        /// <param name="modulesLicenses">modulesLicenses</param>
        /// <returns>Privileges</returns>
        private List<int> GetLicensedUserPrivileges(SecurityUser result, Dictionary<Models.Base.SystemModules, bool> modulesLicenses)
        {
            var userPrivileges = (from p in dbContext.SecurityGroupDetails
                                  where p.SecurityGroupID == result.SecurityGroupCode
                                  select p.PrivilegeID).ToList();
            userPrivileges.AddRange((from p in dbContext.SecurityUserDetails
                                     where p.SecurityUserID == result.SecurityUserCode
                                     select p.PrivilegeID).ToList());
            userPrivileges = userPrivileges.Distinct().ToList();
            // All menu-module links are loaded into memory once, so the per-privilege lookups in
            // the loop below do not query the database again.
            var achSystemMenusModules = dbContext.SystemMenuModules.ToList();
            var lstSecurityPrivileges = (from p in dbContext.SecurityPrivileges
                                         where userPrivileges.Contains(p.ID)
                                         select new SecurityPrivilegeModel() { ID = p.ID, SystemMenuCode = p.SystemMenuCode, PrivilegeType = p.PrivilegeType }).ToList();
            // Only keys whose flag is true count as licensed; keys mapped to false are left out.
            var remainModules = (from p in modulesLicenses where p.Value != false select (int)p.Key).ToList();
            var licensedUserPrivileges = new List<int>();
            if (remainModules.Any())
            {
                foreach (var privilegeCode in userPrivileges)
                {
                    // The menu for each privilege comes from the privilege rows loaded above; a
                    // menu linked to modules {3} is dropped when the licensed set is {1,2}.
                    var menuCode = (from p in lstSecurityPrivileges where p.ID == privilegeCode select p.SystemMenuCode).FirstOrDefault();
                    var menuModules = (from p in achSystemMenusModules where p.SystemMenuCode == menuCode select p.AppModuleCode).ToList();
                    if (remainModules.Any(p => menuModules.Contains(p)))
                    {
                        licensedUserPrivileges.Add(privilegeCode);
                    }
                }
            }
            return licensedUserPrivileges;
        }


        /// <summary>
        /// Get User Authority Value
        /// </summary>
        /// <param name="userCode">userCode</param>
        /// <param name="locationCode">locationCode</param>
        /// <returns></returns>
        public List<AuthorityM> GetUserAuthorityLst(int userCode, byte locationCode)
        {
            // An assignment counts only if it is not deleted, belongs to the given location and
            // its date window covers today. Both ends are inclusive and a missing start or end
            // leaves that side open.
            var lstAuthority = (from q in dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                                where q.SecurityUserCode == userCode && q.AC_Authority.LocationCode == locationCode
                                && (!q.StartDate.HasValue || q.StartDate.Value <= DateTime.Today)
                                && (!q.EndDate.HasValue || q.EndDate.Value >= DateTime.Today)
                                select new AuthorityM()
                                {
                                    AuthorityCode = q.AC_Authority.AuthorityCode,
                                    Name = q.AC_Authority.Name,
                                    Arabic_Name = q.AC_Authority.Arabic_Name,
                                    IsDefault = q.IsDefault,
                                }).ToList();
            // Codes of the directly assigned authorities are handed to GetAuthorityDelegatedLst,
            // which yields the authority codes reachable through delegation.
            var delegatedLst = GetAuthorityDelegatedLst(lstAuthority.Select(p => p.AuthorityCode).ToList());

            if (delegatedLst.Count > 0)
            {
                // Delegated authorities are loaded by code and flagged IsDelegate; IsDefault is
                // not set on them. They are appended after the direct ones, so an authority can
                // appear twice if it is both assigned and delegated.
                var authorityDelgateLst = (from a in dbContext.AC_Authority
                                           where delegatedLst.Contains(a.AuthorityCode)
                                           select new AuthorityM()
                                           {
                                               AuthorityCode = a.AuthorityCode,
                                               Name = a.Name,
                                               Arabic_Name = a.Arabic_Name,
                                               IsDelegate = true,
                                           }).ToList();
                lstAuthority.AddRange(authorityDelgateLst);
            }
            return lstAuthority;
        }


        /// <summary>
        /// Get User Authority
        /// </summary>
        /// <param name="authorityCode">authorityCode</param>
        /// <returns></returns>
        public List<AuthorityM> GetUserAuthority(int authorityCode)
        {
            // Only code, serial, kind and external serial are projected. If no authority has this
            // code, the returned list holds a single null element rather than being empty.
            var authorityM = (from q in dbContext.AC_Authority
                              where q.AuthorityCode == authorityCode
                              select new AuthorityM()
                              {
                                  AuthorityCode = q.AuthorityCode,
                                  AuthoritySerial = q.AuthoritySerial,
                                  AuthorityKind = q.AuthorityKind,
                                  ExternalAuthoritySerial = q.ExternalAuthoritySerial
                              }).FirstOrDefault();

            return new List<AuthorityM> { authorityM };
        }

        /// <summary>
        /// Returns the first default assignment for the user at the location whose date window
        /// covers today, wrapped in a one-item list, or null when none matches. Unlike
        /// GetUserAuthorityLst, this query does not filter on IsDeleted.
        /// </summary>
        public List<AuthorityM> GetUserAuthoritiesByLocation(int userCode, byte locationCode)
        {
            var authorityM = (from q in dbContext.SecurityUserAuthorities
                              where q.SecurityUserCode == userCode && q.AC_Authority.LocationCode == locationCode && q.IsDefault
                              && (!q.StartDate.HasValue || q.StartDate.Value <= DateTime.Today)
                              && (!q.EndDate.HasValue || q.EndDate.Value >= DateTime.Today)
                              select new AuthorityM()
                              {
                                  AuthorityCode = q.AC_Authority.AuthorityCode,
                                  AuthoritySerial = q.AC_Authority.AuthoritySerial,
                                  AuthorityKind = q.AC_Authority.AuthorityKind,
                                  ExternalAuthoritySerial = q.AC_Authority.ExternalAuthoritySerial
                              }).FirstOrDefault();
            if (authorityM != null)
            {
                return new List<AuthorityM> { authorityM };
            }
            return null;
        }


        #endregion
        /// <summary>
        /// gets the privileges of the user and of its group
        /// </summary>
        /// <param name="userCode">the security user code</param>
        /// <param name="groupCode">the security group code</param>
        /// <returns></returns>
        public List<SecurityPrivilegeModel> GetSecurityUserPrivileges(int userCode, int groupCode)
        {
            // Both ID sets stay as queryables, so Entity Framework folds them into the privilege
            // filter and the whole lookup runs as a single database query instead of loading the
            // ID lists first.
            var lstUserPrivileges = (from p in dbContext.SecurityUserDetails
                                     where p.SecurityUserID == userCode
                                     select p.PrivilegeID).AsQueryable();
            var lstGroupPrivileges = (from p in dbContext.SecurityGroupDetails
                                      where p.SecurityGroupID == groupCode
                                      select p.PrivilegeID).AsQueryable();
            // Distinct removes privileges granted to both the user and the group before AutoMapper
            // converts the entities to models.
            var lstPrivileges = Mapper.Map<List<SecurityPrivilege>, List<SecurityPrivilegeModel>>(
                    dbContext.SecurityPrivileges.Where(p => lstGroupPrivileges.Contains(p.ID) || lstUserPrivileges.Contains(p.ID))
                    .Distinct().ToList());
            return lstPrivileges;
        }


        #region Change Password


        /// <summary>
        /// Verifies the identity answers a user gives before a password change. Codes: 1 passes, -1
        /// no employee record, -2 birth date, -3 hiring date, -4 ID or residence number, -5 year of
        /// birth or no active user, -6 passport, -7 no extended employee record. Checks run in that
        /// order, and the first mismatch returns.
        /// </summary>
        public int CheckValidUpdatePassword(PasswordModel model, out int securityUserCode)
        {
            // The user name is lower-cased before matching, so stored names are expected in lower
            // case; SingleOrDefault throws if two active users share the name.
            var user = dbContext.SecurityUsers.SingleOrDefault(p => p.IsActive == true && p.UserName == model.UserName.ToLower());

            // The out value stays 0 unless an active user is found, so callers can tell a missing
            // user from a failed identity check.
            securityUserCode = 0;
            if (user != null)
            {

                securityUserCode = user.SecurityUserCode;
                var employee = dbContext.Employees.SingleOrDefault(p => p.EmployeeCode == user.EmployeeCode);
                if (employee == null)
                {
                    return -1;
                }
                // The policy is looked up again by user name, which repeats the active-user lookup
                // inside GetPasswordPolicyForSecurityUsers.
                PasswordPolicyModel pwdPolicyModel = GetPasswordPolicyForSecurityUsers(model.UserName);
                if (pwdPolicyModel.CheckBirthDateWhenChangeDefualtPassword)
                {
                    if (employee.BirthDate != model.BirthDate)
                    {
                        return -2;
                    }
                }
                if (pwdPolicyModel.CheckHiringDateWhenChangeDefualtPassword)
                {
                    if (employee.HiringDate != model.HiringDate)
                    {
                        return -3;
                    }
                }
                if (pwdPolicyModel.CheckIdNumberWhenChangeDefualtPassword)
                {
                    // When NationalityCode is 1, the answer is compared with the employee's
                    // IdNumber. Otherwise it is compared with the ResidenceNumber on the extended
                    // record, and a missing extended record returns -7.
                    if (employee.NationalityCode == 1)
                    {
                        if (employee.IdNumber != model.IdNumber)
                        {
                            return -4;
                        }
                    }
                    else
                    {
                        var employeesExtend = dbContext.EmployeesExtend.FirstOrDefault(p => p.EmployeeExtendCode == user.EmployeeCode);
                        if (employeesExtend == null)
                        {
                            return -7;
                        }
                        if (employeesExtend != null && employeesExtend.ResidenceNumber != model.IdNumber)
                        {
                            return -4;
                        }
                    }

                }
                if (pwdPolicyModel.CheckYearOfBirthWhenChangeDefualtPassword)
                {
                    // With no stored birth date, the year-of-birth check is skipped and the flow
                    // continues.
                    if (employee.BirthDate != null)
                    {
                        if (employee.BirthDate.Value.Year != model.YearOfBirth)
                        {
                            return -5;
                        }
                    }
                }
                if (pwdPolicyModel.CheckPassportWhenChangeDefualtPassword)
                {
                    // The passport check is skipped when the employee has no extended record, so a
                    // missing record passes this step.
                    var employeesExtend = dbContext.EmployeesExtend.FirstOrDefault(p => p.EmployeeExtendCode == user.EmployeeCode);
                    if (employeesExtend != null)
                    {
                        if (employeesExtend.PassportNumber != model.PassportNum)
                        {
                            return -6;
                        }
                    }
                }
                return 1;
            }
            return -5;
        }

        #endregion
        #region Load option from DB

        /// <summary>
        /// Picks the identity-check policy for a user. The policy on the user's security group
        /// wins, and the config parameters are used only when the user is not found or the group
        /// has no policy.
        /// </summary>
        public PasswordPolicyModel GetPasswordPolicyForSecurityUsers(string userName)
        {
            var result = dbContext.SecurityUsers.SingleOrDefault(p => p.IsActive == true && p.UserName == userName.ToLower());
            if (result != null)
            {
                var passwordPolicyCode = (from p in dbContext.SecurityGroups
                                          where p.SecurityGroupCode == result.SecurityGroupCode
                                          select p.PasswordPolicyCode).FirstOrDefault();
                if (passwordPolicyCode != null)
                {
                    // If the group names a policy code that has no matching row, FirstOrDefault
                    // yields null and that result is passed to AutoMapper as it is.
                    return Mapper.Map<PasswordPolicy, PasswordPolicyModel>(dbContext.PasswordPolicies.Where(p => p.PasswordPolicyCode == passwordPolicyCode).FirstOrDefault());
                }
            }

            PasswordPolicyModel pwdPolicyModel = new PasswordPolicyModel();
            // Single throws when any of these config keys is missing or duplicated, so all five
            // must exist exactly once.
            string checkIdNumberWhenChangeDefualtPassword = dbContext.ConfigParameters.Single(p => p.ConfigKey == "CheckIdNumberWhenChangeDefualtPassword").ConfigValue;
            string CheckBirthDateWhenChangeDefualtPassword = dbContext.ConfigParameters.Single(p => p.ConfigKey == "CheckBirthDateWhenChangeDefualtPassword").ConfigValue;
            string CheckHiringDateWhenChangeDefualtPassword = dbContext.ConfigParameters.Single(p => p.ConfigKey == "CheckHiringDateWhenChangeDefualtPassword").ConfigValue;
            string CheckYearOfBirthWhenChangeDefualtPassword = dbContext.ConfigParameters.Single(p => p.ConfigKey == "CheckYearOfBirthWhenChangeDefualtPassword").ConfigValue;
            string CheckPassportWhenChangeDefualtPassword = dbContext.ConfigParameters.Single(p => p.ConfigKey == "CheckPassportWhenChangeDefualtPassword").ConfigValue;

            // Convert.ToBoolean accepts "True" or "False" in any case, turns a null value into
            // false, and throws FormatException for any other text.
            pwdPolicyModel.CheckIdNumberWhenChangeDefualtPassword = Convert.ToBoolean(checkIdNumberWhenChangeDefualtPassword);
            pwdPolicyModel.CheckBirthDateWhenChangeDefualtPassword = Convert.ToBoolean(CheckBirthDateWhenChangeDefualtPassword);
            pwdPolicyModel.CheckHiringDateWhenChangeDefualtPassword = Convert.ToBoolean(CheckHiringDateWhenChangeDefualtPassword);
            pwdPolicyModel.CheckYearOfBirthWhenChangeDefualtPassword = Convert.ToBoolean(CheckYearOfBirthWhenChangeDefualtPassword);
            pwdPolicyModel.CheckPassportWhenChangeDefualtPassword = Convert.ToBoolean(CheckPassportWhenChangeDefualtPassword);
            return pwdPolicyModel;
        }

        #endregion

        public int GetSystemMenuCode(int securityPrivilegeID)
        {
            var result = dbContext.SecurityPrivileges.FirstOrDefault(p => p.ID == securityPrivilegeID);
            // A privilege with no menu code yields 0.
            return result.SystemMenuCode ?? 0;
        }

        /// <summary>
        /// Update state of security user if first login
        /// </summary>
        /// <param name="userCode">userCode</param>
        /// <returns></returns>
        public int UpdateStateIsFirstLogin(int userCode)
        {
            // Single throws when no user has this code. The returned value is the SaveChanges
            // count, normally 1 for the single modified user.
            var user = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            user.IsFirstLogin = false;
            dbContext.Entry(user).State = EntityState.Modified;
            OperationResult = dbContext.SaveChanges();
            return OperationResult;
        }

        /// <summary>
        /// Codes in OperationResult: -1 old password wrong, -2 new equals old, -3 no digit, -4 no
        /// letter, -5 no symbol, -6 too short. On success it holds the SaveChanges count.
        /// passwordCount is set before any check, so the caller gets the required length even when
        /// the change is rejected.
        /// </summary>
        public void ChangePassword(ChangePasswordModel model, string appConnectionString, out int passwordCount, bool forgetPassword = false)
        {
            var user = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == model.SecurityUserCode);
            PasswordPolicyModel securityPassPolicy = GetUserPasswordPolicyToChangePassword(user.SecurityGroupCode);
            passwordCount = securityPassPolicy.SecurityPasswordCount;
            // The stored value is checked against the supplied old password through
            // EncryptionManager.Verify. This check also runs when forgetPassword is true.
            if (!EncryptionManager.Verify(user.Password, model.OldPassword))
            {
                OperationResult = -1;
                return;
            }
            // The reuse check is skipped on the forgot-password path, so a reset may set the same
            // password again.
            if (!forgetPassword)
            {
                if (model.OldPassword == model.Password)
                {
                    OperationResult = -2;
                    return;
                }
            }
            if (securityPassPolicy.SecurityPasswordNumber)
            {
                if (!CheckPasswordType(model.Password, PasswordCheck.ContainsNumber))
                {
                    OperationResult = -3;
                    return;
                }
            }
            if (securityPassPolicy.SecurityPasswordCharacters)
            {
                // The password is lower-cased first, so the letter check is made on the lowered
                // text.
                if (!CheckPasswordType(model.Password.ToLower(), PasswordCheck.ContainsLetter))
                {
                    OperationResult = -4;
                    return;
                }
            }
            if (securityPassPolicy.SecurityPasswordSymbols)
            {
                if (!CheckPasswordType(model.Password, PasswordCheck.ContainsSymbolsCharacter))
                {
                    OperationResult = -5;
                    return;
                }
            }
            // The length limit comes from the policy; with a count of 8, a seven-character
            // password such as "abc1234" returns -6 here.
            if (model.Password.Length < passwordCount)
            {
                OperationResult = -6;
                return;
            }
            // Only the encrypted form is assigned to the entity; nothing is saved until the
            // SaveChanges call below.
            user.Password = EncryptionManager.Encrypt(model.Password);

            var repo = new ConfigParameterRepository(ConnectionString, LanguageId);
            // When the WorkedByRandomPassword parameter is true, a user whose RandomPasswordStatus
            // is 2 moves to 3; any other status is left as is.
            if (Convert.ToBoolean(repo.GetById("WorkedByRandomPassword").ConfigValue))
            {
                if (user.RandomPasswordStatus == 2)
                {
                    user.RandomPasswordStatus = 3;
                }
            }

            // For general users the client table in the application database is updated before
            // this context saves. The two writes are separate, so the first can succeed while the
            // second fails.
            if (user.IsGeneral)
            {
                UpdateClientUser(user, appConnectionString);
            }
            dbContext.Entry(user).State = EntityState.Modified;
            OperationResult = dbContext.SaveChanges();
        }
        public void UpdateClientUser(SecurityUser model, string appConnectionString)
        {
            // Dapper fills @Password and @ClientUserCode from the same-named properties of the
            // model, so the password written is the already encrypted value.
            using (IDbConnection cn = new System.Data.SqlClient.SqlConnection(appConnectionString))
            {
                string executeScalarQuery = "update dbo.ClientSecurityUser set  Password=@Password where ClientUserCode=@ClientUserCode";
                var result = cn.Query(executeScalarQuery, model);
            }
        }

        public int? getUserSecurityGroups(int? securityUserCode)
        {
            // Looks up the group of one user by code; a null argument matches no row.
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == securityUserCode).Select(p => p.SecurityGroupCode).FirstOrDefault();
        }

        /// <summary>
        /// Selects the composition policy for a group. The group's own policy is used when it names
        /// one; otherwise the values come from config parameters, each of which must exist exactly
        /// once.
        /// </summary>
        public PasswordPolicyModel GetUserPasswordPolicyToChangePassword(int securityGroupCode)
        {
            var passwordPolicyCode = (from p in dbContext.SecurityGroups
                                      where p.SecurityGroupCode == securityGroupCode
                                      select p.PasswordPolicyCode).FirstOrDefault();
            if (passwordPolicyCode != null)
            {
                return Mapper.Map<PasswordPolicy, PasswordPolicyModel>(dbContext.PasswordPolicies.Where(p => p.PasswordPolicyCode == passwordPolicyCode).FirstOrDefault());
            }

            PasswordPolicyModel pwdPolicyModel = new PasswordPolicyModel();
            string securityPasswordCharacters = dbContext.ConfigParameters.Single(p => p.ConfigKey == "SecurityPasswordCharacters").ConfigValue;
            string securityPasswordCount = dbContext.ConfigParameters.Single(p => p.ConfigKey == "SecurityPasswordCount").ConfigValue;
            string securityPasswordNumber = dbContext.ConfigParameters.Single(p => p.ConfigKey == "SecurityPasswordNumber").ConfigValue;
            string securityPasswordSymbols = dbContext.ConfigParameters.Single(p => p.ConfigKey == "SecurityPasswordSymbols").ConfigValue;

            pwdPolicyModel.SecurityPasswordCharacters = Convert.ToBoolean(securityPasswordCharacters);
            // The minimum length must parse as a 16-bit integer; a value that is not a number or
            // does not fit throws.
            pwdPolicyModel.SecurityPasswordCount = Convert.ToInt16(securityPasswordCount);
            pwdPolicyModel.SecurityPasswordNumber = Convert.ToBoolean(securityPasswordNumber);
            pwdPolicyModel.SecurityPasswordSymbols = Convert.ToBoolean(securityPasswordSymbols);
            return pwdPolicyModel;
        }
    }
}
