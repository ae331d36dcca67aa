/*
 * Reads and writes security users in one branch database through an Entity Framework context that
 * the repository owns, and returns SecurityUserModel projections whose display names follow the
 * LanguageId inherited from BaseRepository. Search methods build queries from optional criteria on
 * a search object. Write methods validate first, then save, and report their status through the
 * inherited OperationResult property. Users marked IsGeneral are also kept in a ClientSecurityUser
 * table reached through model.AppConnectionString, and are copied or updated into each visible
 * branch database of a client on background threads using Dapper. Instances hold an open context
 * and must be disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DAL.Common;
using BLL.Base;
using System.Text;
using System.Data;
using Dapper;
using System.Threading;
using System.Data.SqlClient;
using DAL.Base45;
using System.Data.Entity;
using DALTATOArchitectureBase.Paging;
using DALTATOArchitectureBase.ExtensionMethods;
using Models.Common;
using DALTATOWeb.Helper;
using Models.Common.Resources;
using System.Linq.Expressions;

namespace BLL.Common
{
    /// <summary>
    /// Repository for SecurityUser rows and their child tables. LINQ queries go through dbContext,
    /// while counting, bulk and cross-branch work uses raw SQL on separate SqlConnection objects.
    /// </summary>
    public class SecurityUserRepository : BaseRepository, IRepository<SecurityUserModel, int>, IDisposable
    {
        /// <summary>
        /// Makes repeated Dispose calls harmless; the context is released at most once.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Shared by every LINQ method in this class and tracks entities between calls, so one
        /// instance sees its own pending and saved changes. It is created in the constructor and
        /// released only by Dispose.
        /// </summary>
        readonly CommonEntities dbContext;
        public SecurityUserRepository(string connectionString, Models.Base.Languages language)
            : base(connectionString, language)
        {
            // The context is built from the same connection string that is handed to the base
            // constructor, so the LINQ queries and the base-class state point at one database.
            this.dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// Standard dispose pattern. When disposing is false, only the flag is set and the context
        /// is left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Managed resources such as the context may only be touched on the explicit
                // Dispose path.
                if (disposing)
                    dbContext.Dispose();
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup already ran, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        #region IRepository Members
        /// <summary>
        /// Filtered user list for the older search screen. Each criterion on the search object is
        /// either null, which disables that filter, or a value that narrows the result.
        /// Non-editable users appear only when SrchUserCode is 1. The language test inside the
        /// projection picks Arabic or English names for the user, group, employee and user type.
        /// </summary>
        public List<SecurityUserModel> GetAll(SecurityUserSearch securityUser)
        {
            // Convert.ToBoolean on an int treats any nonzero value as true. SrchIsAdmin 1
            // therefore limits the list to admins, while 0 or null leaves the filter off. This
            // filter can require admins but never exclude them, and the same holds for isActive
            // below.
            bool isAdmin = securityUser.SrchIsAdmin == null ? false : Convert.ToBoolean(securityUser.SrchIsAdmin);
            bool isActive = securityUser.SrchIsActive == null ? false : Convert.ToBoolean(securityUser.SrchIsActive);

            return dbContext.SecurityUsers
                .Where(p => p.IsEditable || securityUser.SrchUserCode == 1)
                .Where(p => string.IsNullOrEmpty(securityUser.SrchUserName) || p.UserName.Contains(securityUser.SrchUserName))
                .Where(p => securityUser.SrchSecurityGroupCode == null || p.SecurityGroupCode == securityUser.SrchSecurityGroupCode)
                .Where(p => isAdmin == false || p.IsAdmin)
                .Where(p => isActive == false || p.IsActive)
                .Where(p => securityUser.SrchUserTypeCode == null || p.UserTypeCode == securityUser.SrchUserTypeCode)
                .Where(p => securityUser.SrchEmpCode == null || p.EmployeeCode == securityUser.SrchEmpCode)
                .Select(p => new SecurityUserModel
                {
                    SecurityUserCode = p.SecurityUserCode,
                    UserName = p.UserName,
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    SecurityGroupName = LanguageId == Models.Base.Languages.Arabic ? p.SecurityGroup.Arabic_Name : p.SecurityGroup.Name,
                    IsAdmin = p.IsAdmin,
                    IsActive = p.IsActive,
                    IsEditable = p.IsEditable,
                    EmployeeCode = p.EmployeeCode,
                    EmployeeName = LanguageId == Models.Base.Languages.Arabic ? p.Employee.Arabic_Name : p.Employee.Name,
                    UserTypeName = LanguageId == Models.Base.Languages.Arabic ? p.UserType.Arabic_Name : p.UserType.Name
                }).ToList();
        }

        /// <summary>
        /// Answers whether a privilege is referenced at user level or at group level. The group
        /// query only runs when no user-level detail row matches.
        /// </summary>
        public bool CheckPrivilageExist(int privilegeCode)
        {
            if (dbContext.SecurityUserDetails.Any(x => x.PrivilegeID == privilegeCode))
            {
                return true;
            }
            else if (dbContext.SecurityGroupDetails.Any(x => x.PrivilegeID == privilegeCode))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a deferred query for the user grid; nothing runs until the caller enumerates or
        /// pages it. In detail mode (IsQuickSearch false), each field criterion narrows the result.
        /// In quick mode, one text is matched against many columns, and the random-password status
        /// filter applies in both modes. Any caller other than the special user in SpecialUsers is
        /// always limited to SrchUserEmployees, to SrchLocationCodeList and to editable users, so
        /// both lists must be set for such callers.
        /// </summary>
        public IQueryable<SecurityUserModel> GetAllByLocationQueryable(SecurityUserSearch securityUser)
        {
            // Stays empty when no division is given, and the division filter below is then not
            // applied.
            var empByDivition = new List<int>();
            if (!string.IsNullOrEmpty(securityUser.SrchDivitionCode))
            {
                // ToList runs now, so the employee codes reach the main query as a local list used
                // in a Contains test.
                empByDivition = dbContext.Employees.Where(p => p.DivisionCode == securityUser.SrchDivitionCode).Select(p => p.EmployeeCode).ToList();
            }

            // Each WhereIf is paired with a condition built from the search object, so a null or
            // empty criterion adds no filter.
            var securityUserModel = dbContext.SecurityUsers
                .WhereIf(!securityUser.IsQuickSearch && !string.IsNullOrEmpty(securityUser.SrchUserName), p => p.UserName.Contains(securityUser.SrchUserName))
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchSecurityGroupCode.HasValue, p => p.SecurityGroupCode == securityUser.SrchSecurityGroupCode)
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchIsActive.HasValue, p => p.IsActive == (securityUser.SrchIsActive == (int)Models.Base.Active.Yes))
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchUserTypeCode.HasValue, p => p.UserTypeCode == securityUser.SrchUserTypeCode)
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchEmpCode.HasValue && securityUser.SrchUserCode != (int)Models.Common.SpecialUsers.DALTATOUser, p => p.EmployeeCode == securityUser.SrchEmpCode)
                .WhereIf(securityUser.SrchRandomPasswordStatus.HasValue, p => (int)p.RandomPasswordStatus == securityUser.SrchRandomPasswordStatus)
                .WhereIf(!securityUser.IsQuickSearch && !string.IsNullOrEmpty(securityUser.SrchDivitionCode), p => empByDivition.Contains((int)p.EmployeeCode))
                .WhereIf(!securityUser.IsQuickSearch && securityUser.LevelCodes != null && securityUser.LevelCodes.Count > 0, p => securityUser.LevelCodes.Contains(p.Employee.LevelCode))
                .WhereIf(securityUser.IsQuickSearch && !string.IsNullOrEmpty(securityUser.SrchQuickSearch), p => p.UserName.Contains(securityUser.SrchQuickSearch)
                    || p.SecurityGroup.Arabic_Name.Contains(securityUser.SrchQuickSearch)
                    || p.SecurityGroup.Name.Contains(securityUser.SrchQuickSearch)
                    || p.UserType.Name.Contains(securityUser.SrchQuickSearch)
                    || p.UserType.Arabic_Name.Contains(securityUser.SrchQuickSearch)
                    || p.SecurityUserLocations.Any(x =>
                        x.Location.Arabic_Name.Contains(securityUser.SrchQuickSearch) ||
                        x.Location.Name.Contains(securityUser.SrchQuickSearch)
                        )
                     || p.Employee.Name.Contains(securityUser.SrchQuickSearch)
                     || p.Employee.Arabic_Name.Contains(securityUser.SrchQuickSearch)
                )
                .WhereIf(securityUser.SrchUserCode != (int)Models.Common.SpecialUsers.DALTATOUser, p => securityUser.SrchUserEmployees.Contains(p.EmployeeCode))
                .WhereIf(securityUser.SrchUserCode != (int)Models.Common.SpecialUsers.DALTATOUser, p => p.SecurityUserLocations.Any(a => securityUser.SrchLocationCodeList.Contains(a.LocationCode)))
                .WhereIf(securityUser.SrchUserCode != (int)Models.Common.SpecialUsers.DALTATOUser, p => p.IsEditable)
                .Select(p => new SecurityUserModel
                {
                    SecurityUserCode = p.SecurityUserCode,
                    UserName = p.UserName,
                    Name = p.Name,
                    SecurityGroupName = LanguageId == Models.Base.Languages.Arabic ? p.SecurityGroup.Arabic_Name : p.SecurityGroup.Name,
                    IsAdmin = p.IsAdmin,
                    IsActive = p.IsActive,
                    IsEditable = p.IsEditable,
                    EmployeeCode = p.EmployeeCode,
                    Password = p.Password,
                    Email = p.Email,
                    Arabic_Name = p.Arabic_Name,
                    RandomPasswordStatus = p.RandomPasswordStatus,
                    IsFirstLogin = p.IsFirstLogin,
                    EmployeeName = LanguageId == Models.Base.Languages.Arabic ? p.Employee.Arabic_Name : p.Employee.Name,
                    UserTypeName = LanguageId == Models.Base.Languages.Arabic ? p.UserType.Arabic_Name : p.UserType.Name
                })
                .AsQueryable();
            return securityUserModel;
        }
        /// <summary>
        /// Pages the query from GetAllByLocationQueryable with the caller's paging request, instead
        /// of loading the full list.
        /// </summary>
        public PagingResult<SecurityUserModel> GetAllByLocationList(SecurityUserSearch securityUser, PagingRequest pagingRequest)
        {
            return GetAllByLocationQueryable(securityUser).ToPagingResult(pagingRequest);
        }
        /// <summary>
        /// Loads the full grid list. When SrchIsAdmin is 1, it also adds users who have no linked
        /// employee. Those users cannot pass the employee scope of the main query, so they are
        /// gathered by a separate query and appended after the main rows without repeating any
        /// user.
        /// </summary>
        public List<SecurityUserModel> GetAllByLocationList(SecurityUserSearch securityUser)
        {

            var otherUsers = new List<SecurityUserModel>();

            if (securityUser.SrchIsAdmin == 1)
            {
                // Excludes user 1 and requires EmployeeCode to be null. Location scope applies
                // unless the caller is user 1. Quick search here covers a different set of fields:
                // user name, both personal names, the digits of the employee code and email.
                otherUsers = dbContext.SecurityUsers
                .Where(p => p.SecurityUserCode != 1 && !p.EmployeeCode.HasValue)
                .WhereIf(!String.IsNullOrEmpty(securityUser.SrchUserName), p => p.UserName.Contains(securityUser.SrchUserName))
                .WhereIf(securityUser.SrchUserCode != 1, p => p.SecurityUserLocations.Any(a => securityUser.SrchLocationCodeList.Contains(a.LocationCode)))
                .WhereIf(!securityUser.IsQuickSearch && !string.IsNullOrEmpty(securityUser.SrchUserName), p => p.UserName.Contains(securityUser.SrchUserName))
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchSecurityGroupCode.HasValue, p => p.SecurityGroupCode == securityUser.SrchSecurityGroupCode)
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchIsActive.HasValue, p => p.IsActive == (securityUser.SrchIsActive == (int)Models.Base.Active.Yes))
                .WhereIf(securityUser.SrchRandomPasswordStatus.HasValue, p => (int)p.RandomPasswordStatus == securityUser.SrchRandomPasswordStatus)
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchUserTypeCode.HasValue, p => p.UserTypeCode == securityUser.SrchUserTypeCode)
                .WhereIf(!securityUser.IsQuickSearch && securityUser.SrchEmpCode.HasValue && securityUser.SrchUserCode != (int)Models.Common.SpecialUsers.DALTATOUser, p => p.EmployeeCode == securityUser.SrchEmpCode)
                .WhereIf(!securityUser.IsQuickSearch && securityUser.LevelCodes != null && securityUser.LevelCodes.Count > 0, p => securityUser.LevelCodes.Contains(p.Employee.LevelCode))
                .WhereIf(securityUser.IsQuickSearch && !String.IsNullOrEmpty(securityUser.SrchQuickSearch)
                    , p => p.UserName.Contains(securityUser.SrchQuickSearch)
                    || p.Name.Contains(securityUser.SrchQuickSearch)
                    || p.Arabic_Name.Contains(securityUser.SrchQuickSearch)
                    || p.EmployeeCode.HasValue && p.EmployeeCode.Value.ToString().Contains(securityUser.SrchQuickSearch)
                    || p.Email.Contains(securityUser.SrchQuickSearch)
                    )
                .Select(p => new SecurityUserModel
                {
                    SecurityUserCode = p.SecurityUserCode,
                    UserName = p.UserName,
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    SecurityGroupName = LanguageId == Models.Base.Languages.Arabic ? p.SecurityGroup.Arabic_Name : p.SecurityGroup.Name,
                    IsAdmin = p.IsAdmin,
                    IsActive = p.IsActive,
                    IsEditable = p.IsEditable,
                    EmployeeCode = p.EmployeeCode,
                    Password = p.Password,
                    Email = p.Email,
                    Arabic_Name = p.Arabic_Name,
                    IsFirstLogin = p.IsFirstLogin,
                    RandomPasswordStatus = p.RandomPasswordStatus,
                    EmployeeName = LanguageId == Models.Base.Languages.Arabic ? p.Employee.Arabic_Name : p.Employee.Name,
                    UserTypeName = LanguageId == Models.Base.Languages.Arabic ? p.UserType.Arabic_Name : p.UserType.Name,
                })
                .ToList();
            }

            // Main results come from the shared query and execute here.
            var lstSecurityUsersModel = GetAllByLocationQueryable(securityUser).ToList().ToList();

            // Only these rows get the localized status text. Rows appended from otherUsers keep
            // RandomPasswordStatusStr unset.
            foreach (var item in lstSecurityUsersModel)
            {
                item.RandomPasswordStatusStr = GetRandomPasswordStatusStr(item.RandomPasswordStatus);
            }

            // Removes users already in the main list. For example, main codes 5 and 7 with extra
            // codes 7 and 9 give a final list of 5, 7, 9.
            otherUsers = otherUsers
                .Where(x => !lstSecurityUsersModel.Select(w => w.SecurityUserCode).ToList().Contains(x.SecurityUserCode))
                .ToList();
            lstSecurityUsersModel.AddRange(otherUsers);

            return lstSecurityUsersModel;
        }

        /// <summary>
        /// Turns a RandomPasswordStatusEnum value into its localized resource text. A value outside
        /// the five listed cases gives an empty string.
        /// </summary>
        private string GetRandomPasswordStatusStr(int status)
        {
            if (status == (int)RandomPasswordStatusEnum.NotExist)
                return SecurityUserRes.RandomPasswordHasNotBeenSentPreviously;
            else if (status == (int)RandomPasswordStatusEnum.PasswordNotPreviouslySet)
                return SecurityUserRes.PasswordNotPreviouslySet;
            else if (status == (int)RandomPasswordStatusEnum.PasswordSetForAdmin)
                return SecurityUserRes.PasswordSetForAdmin;
            else if (status == (int)RandomPasswordStatusEnum.LoggedInPasswordChanged)
                return SecurityUserRes.LoggedInPasswordChanged;
            else if (status == (int)RandomPasswordStatusEnum.FailedToSendResetEmail)
                return SecurityUserRes.FailedToSendResetEmail;
            else return "";
        }

        /// <summary>
        /// Loads every SecurityUser row without filtering and maps it with AutoMapper. The cost
        /// grows with table size.
        /// </summary>
        public List<SecurityUserModel> GetAll()
        {
            return Mapper.Map<List<SecurityUser>, List<SecurityUserModel>>(dbContext.SecurityUsers.ToList());
        }

        /// <summary>
        /// Returns the subset of the given user codes that subscribed to the email template type.
        /// Codes without a subscription are simply absent.
        /// </summary>
        public List<int> GetSecurityUseByEmailTemplateType(List<int?> idz, int emailTemplateTypeCode)
        {
            return dbContext.SecurityUserEmailNotification.Where(p => idz.Contains(p.SecurityUserCode) && p.EmailTemplateTypeCode == emailTemplateTypeCode).Select(p => p.SecurityUserCode).ToList();
        }

        /// <summary>
        /// Single-user form. It returns the code when the user is subscribed and 0 otherwise, since
        /// FirstOrDefault on an int gives 0. For example, user 12 subscribed returns 12, and
        /// unsubscribed returns 0.
        /// </summary>
        public int GetSecurityUseByEmailTemplateType(int idz, int emailTemplateTypeCode)
        {
            return dbContext.SecurityUserEmailNotification.Where(p => idz == p.SecurityUserCode && p.EmailTemplateTypeCode == emailTemplateTypeCode).Select(p => p.SecurityUserCode).FirstOrDefault();
        }

        /// <summary>
        /// Single throws when no user or more than one user has this code. Favorite menus and email
        /// notifications are loaded eagerly with the user, while default pages come from a second
        /// query and are attached to the mapped model.
        /// </summary>
        public SecurityUserModel GetSecurityUserWithFavoriteMenusById(int id)
        {
            var result = Mapper.Map<SecurityUser, SecurityUserModel>(dbContext.SecurityUsers
                .Include(p => p.SecurityUserFavoriteMenus)
                .Include(p => p.SecurityUserEmailNotification)
                .Single(p => p.SecurityUserCode == id));

            result.DefaultPagesForParentMenu = Mapper.Map<List<DAL.Common.DefaultPagesForParentMenu>, List<DefaultPagesForParentMenuModel>>(dbContext.DefaultPagesForParentMenu.Where(p => p.SecurityUserCode == id).ToList());
            return result;
        }

        /// <summary>
        /// Loads the user with locations, employee, general types and branches for editing. Single
        /// throws if the code does not exist.
        /// </summary>
        public SecurityUserModel GetById(int id)
        {
            var securityUserModel = Mapper.Map<SecurityUser, SecurityUserModel>(dbContext.SecurityUsers
                .Include(p => p.SecurityUserLocations)
                .Include(x => x.Employee)
                .Include(p => p.SecUserGeneralTypes)
                .Include(p => p.SecurityUserBranches)
                .Single(p => p.SecurityUserCode == id));
            // Returns the password in plain form. Edit encrypts model.Password unconditionally, so
            // a GetById result edited and saved keeps the stored value encrypted once. Callers of
            // Add and Edit must therefore pass plain text.
            securityUserModel.Password = EncryptionManager.Decrypt(securityUserModel.Password);
            return securityUserModel;
        }

        /// <summary>
        /// Single throws when the user code is unknown.
        /// </summary>
        public string GetSignatureImageById(int id)
        {
            return dbContext.SecurityUsers.Single(p => p.SecurityUserCode == id).SignaturePhoto;
        }
        /// <summary>
        /// Removes every mobile device registered to the user. OperationResult is set to Success
        /// even when there was nothing to remove.
        /// </summary>
        public void ResetUserDeviceId(int id)
        {
            var result = dbContext.MobileDevices.Where(p => p.SecurityUserCode == id).ToList();
            if (result != null && result.Count > 0)
            {
                dbContext.MobileDevices.RemoveRange(result);
                dbContext.SaveChanges();
            }
            OperationResult = (int)Models.Common.OperationResult.Success;
        }

        /// <summary>
        /// English name for any language other than Arabic. Single throws for an unknown code.
        /// </summary>
        public string GetSignatureUserNameById(int id)
        {
            if (LanguageId != Models.Base.Languages.Arabic)
            {
                return dbContext.SecurityUsers.Single(p => p.SecurityUserCode == id).Name;
            }
            return dbContext.SecurityUsers.Single(p => p.SecurityUserCode == id).Arabic_Name;
        }

        public string GetSignatureUserNameArById(int id)
        {
            return dbContext.SecurityUsers.Single(p => p.SecurityUserCode == id).Arabic_Name;
        }

        /// <summary>
        /// Null when the user has no user type. Single throws for an unknown user.
        /// </summary>
        public int? GetUserTypeId(int id)
        {
            return dbContext.SecurityUsers.Single(p => p.SecurityUserCode == id).UserTypeCode;
        }

        /// <summary>
        /// A null type code gives an empty string without a query. A code with no UserTypes row
        /// makes Single throw.
        /// </summary>
        public string GetSignatureUserTypeNameById(int? userTypeCode)
        {
            string Res = string.Empty;
            if (userTypeCode != null)
                Res = dbContext.UserTypes.Single(p => p.UserTypeCode == userTypeCode).Name;
            return Res;
        }

        /// <summary>
        /// Arabic counterpart of the method above, with the same null and missing-row rules.
        /// </summary>
        public string GetSignatureUserTypeNameArById(int? userTypeCode)
        {
            string Res = string.Empty;
            if (userTypeCode != null)
                Res = dbContext.UserTypes.Single(p => p.UserTypeCode == userTypeCode).Arabic_Name;
            return Res;

        }

        /// <summary>
        /// A null user id gives an empty string. An unknown id makes Single throw.
        /// </summary>
        public string GetSignatureUserNameEnById(int? userId)
        {
            string Res = string.Empty;
            if (userId != null)
                Res = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userId).Name;
            return Res;

        }


        /// <summary>
        /// Arabic name with the same rules as GetSignatureUserNameEnById.
        /// </summary>
        public string GetSignatureUserNameArById(int? userId)
        {
            string Res = string.Empty;
            if (userId != null)
                Res = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userId).Arabic_Name;

            return Res;

        }

        /// <summary>
        /// Returns the new SecurityUserCode, or 0 when validation fails. On failure,
        /// OperationResult already holds the duplicate reason set by ValidateSecurityUser.
        /// </summary>
        public int Add(SecurityUserModel model)
        {
            if (!ValidateSecurityUser(model.UserName, model.SecurityUserCode, model.EmployeeCode))
            {
                return 0;
            }
            // Encryption happens before AddClientUser, so the client table also receives the
            // encrypted value.
            model.Password = EncryptionManager.Encrypt(model.Password);
            // A general user first gets a ClientSecurityUser row in the application database, and
            // its code is stored on the local user, which links the two.
            if (model.IsGeneral)
            {
                model.ClientUserCode = AddClientUser(model);
            }
            var securityUser = Mapper.Map<SecurityUserModel, SecurityUser>(model);

            dbContext.SecurityUsers.Add(securityUser);

            // OperationResult holds the number of rows written, and the generated key is available
            // on the entity after the save.
            OperationResult = dbContext.SaveChanges();

            return securityUser.SecurityUserCode;
        }

        /// <summary>
        /// Copies a general user into every other visible branch database of the client and grants
        /// rights there. It does nothing for non-general users. The work runs on a background
        /// thread, so the method returns at once and the caller never sees per-branch outcomes.
        /// </summary>
        public void AddUserToAllBranches(SecurityUserModel model, string clientCode, int selectedBranchId)
        {
            if (model.IsGeneral)
            {

                // Get Client User Code For Privilege User From.
                int? privilageClientUserCode = null;
                // When rights are to be cloned from another user, that user's ClientUserCode is
                // resolved here in the local database. It is the key that identifies the same
                // person in every branch.
                if (model.PrivilageFromUserCode != null)
                {
                    privilageClientUserCode = dbContext.SecurityUsers.FirstOrDefault(x => x.SecurityUserCode == model.PrivilageFromUserCode).ClientUserCode;
                }


                new Thread(delegate (object t)
                {
                    // Branch list comes from the application database; the client code is sent as
                    // a parameter.
                    var branches = DapperDataLayer.Query<Models.DALTATOWebClients.BranchModel>(model.AppConnectionString, "SELECT * FROM Branches WHERE IsVisible=1 and [ClientCode]=@ClientCode",
                        new Dictionary<string, object> { { "ClientCode", clientCode } });

                    // Each branch is handled inside its own try, so an exception in one branch is
                    // caught and the loop moves on to the next branch.
                    foreach (var branch in branches)
                    {
                        var securityId = 0;
                        try
                        {
                            var connectionString = "data source=" + branch.ServerName + ";initial catalog=" + branch.DatabaseName + ";persist security info=True;user id=daltato;password=" + branch._password + "; MultipleActiveResultSets=True;App=EntityFramework;";
                            // The selected branch is the current database, where Add already
                            // created the user, so its code is reused. Other branches get a fresh
                            // insert with the fixed group code 100, and the new identity is read
                            // back through SCOPE_IDENTITY.
                            if (branch.BranchId != selectedBranchId)
                            {
                                using (IDbConnection connection = new SqlConnection(connectionString))
                                {
                                    string sqlquery = @"insert into dbo.SecurityUser (SecurityGroupCode,UserName,Password,IsActive,Lang,Skin,Name,Arabic_Name,UserImage,IsEditable,Email,RecieveEmailNotifications,SecurityLevel,SignaturePhoto,MobileLang,RecieveWhatsAppNotifications,Mobile,ClientUserCode,IsGeneral,IsAdmin) 
                                          values (100,@UserName,@Password,@IsActive,@Lang,@Skin,@Name,@Arabic_Name,@UserImage,@IsEditable,@Email,@RecieveEmailNotifications,
                                            @SecurityLevel,@SignaturePhoto,@MobileLang,@RecieveWhatsAppNotifications,@Mobile,@ClientUserCode,@IsGeneral,@IsAdmin) ; 
                                            SELECT CAST(SCOPE_IDENTITY() as int)";

                                    // Dapper fills each @name parameter from the model property of
                                    // the same name, including the ClientUserCode set by Add.
                                    securityId = connection.Query<int>(sqlquery, model).Single();
                                }
                            }
                            else
                            {
                                // A null SecurityUserCode becomes 0.
                                securityId = model.SecurityUserCode ?? 0;
                            }

                            // Privilege User From.
                            if (privilageClientUserCode != null)
                            {
                                // FirstOrDefault gives 0 when the source user is missing from this
                                // branch.
                                var priviligeFromSecurityUserCode = DapperDataLayer.Query<int>(connectionString,
                                    string.Format("select SecurityUserCode from SecurityUser where ClientUserCode='{0}'",
                                    privilageClientUserCode)).FirstOrDefault();

                                // Add User Location
                                var eQuery = "insert into SecurityUserLocation (SecurityUserCode,LocationCode)" + string.Format("select {0},LocationCode from SecurityUserLocation where SecurityUserCode={1}",
                                                                      securityId,
                                                                      priviligeFromSecurityUserCode

                                                                      );
                                DapperDataLayer.Execute(connectionString, eQuery);

                                // Add User Section
                                eQuery = "insert into SecurityUserSection (SecurityUserCode,SectionCode,LocationCode,FullOption,Salaries)" + string.Format("select {0},SectionCode,LocationCode,FullOption,Salaries from SecurityUserSection where SecurityUserCode={1}",
                                                                      securityId,
                                                                      priviligeFromSecurityUserCode

                                                                      );
                                DapperDataLayer.Execute(connectionString, eQuery);

                                // Add User Employee
                                eQuery = "insert into SecurityUserEmployee (SecurityUserCode,EmployeeCode,LocationCode,FullOption)" + string.Format("select {0},EmployeeCode,LocationCode,FullOption from SecurityUserEmployee where SecurityUserCode={1}",
                                                                      securityId,
                                                                      priviligeFromSecurityUserCode

                                                                      );
                                DapperDataLayer.Execute(connectionString, eQuery);
                            }
                            else
                            {
                                // Add User Location
                                var insertUserLocation = "insert into SecurityUserLocation (SecurityUserCode,LocationCode)" + string.Format("select {0},LocationCode from Location ",
                                                                      securityId
                                                                      );
                                DapperDataLayer.Execute(connectionString, insertUserLocation);

                                // Add User Section
                                var addUserSection = "insert into SecurityUserSection (SecurityUserCode,SectionCode,LocationCode)" + string.Format("select {0},SectionCode,Divisions.MandatoryLocation from Sections",
                                                                      securityId
                                                                      ) + " inner join  Departments on Departments.DepartmentCode=Sections.DepartmentCode inner join Divisions on Divisions.DivisionCode=Departments.DivisionCode where Divisions.MandatoryLocation is not null";
                                DapperDataLayer.Execute(connectionString, addUserSection);

                                // Add User Employee
                                var addUseEmployee = "insert into SecurityUserEmployee (SecurityUserCode,EmployeeCode,LocationCode)" + string.Format("select {0},EmployeeCode,LocationCode from Employees ",
                                                                      securityId
                                                                      );
                                DapperDataLayer.Execute(connectionString, addUseEmployee);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                })
                { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Pushes the user name, password, active flag and email of a user to every visible branch
        /// of the client except the selected one. Rows are matched by ClientUserCode and values are
        /// taken from the model as given. It runs on a background thread with per-branch exceptions
        /// caught, like AddUserToAllBranches.
        /// </summary>
        public void UpdateUserToAllBranches(SecurityUserModel model, string clientCode, int selectedBranchId)
        {
            new Thread(delegate (object t)
            {
                // The selected branch is left out in SQL because Edit updates that database
                // directly.
                var branches = DapperDataLayer.Query<Models.DALTATOWebClients.BranchModel>(model.AppConnectionString, string.Format("SELECT * FROM Branches WHERE IsVisible=1 and [ClientCode]=@ClientCode and [BranchId]!={0}",
                    selectedBranchId), new Dictionary<string, object> { { "ClientCode", clientCode } });

                foreach (var branch in branches)
                {
                    try
                    {
                        var connectionString = "data source=" + branch.ServerName + ";initial catalog=" + branch.DatabaseName + ";persist security info=True;user id=daltato;password=" + branch._password + "; MultipleActiveResultSets=True;App=EntityFramework;";
                        using (IDbConnection connection = new SqlConnection(connectionString))
                        {
                            string sqlquery = @"update dbo.SecurityUser set UserName=@UserName,Password=@Password,IsActive=@IsActive,Email=@Email Where ClientUserCode=@ClientUserCode";
                            connection.Query(sqlquery, model);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads every ClientSecurityUser row from the given connection without filtering.
        /// </summary>
        public List<SecurityUserModel> GetClientUser(string conn)
        {
            return DapperDataLayer.Query<SecurityUserModel>(conn, "SELECT * FROM ClientSecurityUser ", null).ToList();
        }

        /// <summary>
        /// Inserts into the application database named by model.AppConnectionString and returns the
        /// identity generated there. Add and Edit store this value as the local ClientUserCode.
        /// </summary>
        public int AddClientUser(SecurityUserModel model)
        {
            int clientUserCode;
            using (IDbConnection connection = new SqlConnection(model.AppConnectionString))
            {
                string sqlquery = @"insert into dbo.ClientSecurityUser (UserName,Password,IsActive,DefaultBranchId) values (@UserName,@Password,@IsActive,@DefaultBranchId); SELECT CAST(SCOPE_IDENTITY() as int)";
                clientUserCode = connection.Query<int>(sqlquery, model).Single();
            }
            return clientUserCode;
        }

        /// <summary>
        /// Updates the client row matched by ClientUserCode, including DefaultBranchId.
        /// </summary>
        public void UpdateClientUser(SecurityUserModel model)
        {
            using (IDbConnection connection = new SqlConnection(model.AppConnectionString))
            {
                string sqlquery = @"update dbo.ClientSecurityUser set UserName=@UserName ,Password=@Password,IsActive=@IsActive ,DefaultBranchId=@DefaultBranchId where ClientUserCode=@ClientUserCode";
                connection.Query(sqlquery, model);
            }
        }

        /// <summary>
        /// Returns early, without saving, when validation fails; OperationResult then holds the
        /// reason. Otherwise it encrypts the password, creates or updates the client user for
        /// general users, copies scalar values onto the tracked entity, and replaces the child
        /// collections.
        /// </summary>
        public void Edit(SecurityUserModel model)
        {
            if (!ValidateSecurityUser(model.UserName, model.SecurityUserCode, model.EmployeeCode))
                return;

            model.Password = EncryptionManager.Encrypt(model.Password);
            if (model.IsGeneral)
            {
                // A general user who has no client row yet, for example one that was made general
                // in this edit, gets one now.
                if (model.ClientUserCode != null)
                {
                    UpdateClientUser(model);
                }
                else
                {
                    model.ClientUserCode = AddClientUser(model);
                }
            }

            var securityUser = dbContext.SecurityUsers
                .Include(p => p.SecurityUserLocations)
                .Include(p => p.SecUserGeneralTypes)
                .Single(p => p.SecurityUserCode == model.SecurityUserCode);

            // EF copies every model property whose name matches an entity property, so any
            // matching field left empty in the model overwrites the stored value.
            dbContext.Entry(securityUser).CurrentValues.SetValues(model);

            ////Delete Location
            dbContext.SecurityUserLocations.RemoveRange(securityUser.SecurityUserLocations.Where(p => p.SecurityUserCode == model.SecurityUserCode));

            foreach (var secUserLocation in model.SecurityUserLocations)
            {
                var modelToAdd = Mapper.Map<SecurityUserLocationModel, SecurityUserLocation>(secUserLocation);

                securityUser.SecurityUserLocations.Add(modelToAdd);
            }

            //---Delete General Type 
            dbContext.SecUserGeneralTypes.RemoveRange(securityUser.SecUserGeneralTypes.Where(p => p.SecurityUserCode == model.SecurityUserCode));
            // General types follow the same replace-all rule as locations.
            foreach (var generalType in model.SecUserGeneralTypes)
            {
                var modelToAdd = Mapper.Map<SecUserGeneralTypeModel, SecUserGeneralType>(generalType);

                securityUser.SecUserGeneralTypes.Add(modelToAdd);
            }

            //-----Update In Config Table That Work By Central Recruitment True Then Update Or Added New
            if (Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "Rec_WorkByCentralRecruitment").ConfigValue))
            {
                //-----Delete In Security User
                dbContext.SecurityUserBranches.RemoveRange(securityUser.SecurityUserBranches.Where(p => p.SecurityUserCode == model.SecurityUserCode));

                if (model.SecurityUserBranches != null)
                {
                    foreach (var branch in model.SecurityUserBranches)
                    {
                        var modelToAdd = Mapper.Map<SecurityUserBranchModel, SecurityUserBranch>(branch);

                        securityUser.SecurityUserBranches.Add(modelToAdd);
                    }
                }
            }
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when nothing changed. That case is reported as Success, so an
            // edit with no differences is not treated as a failure.
            if (OperationResult == 0)
            {
                OperationResult = (int)Models.Common.OperationResult.Success;
            }
        }

        /// <summary>
        /// Enforces two uniqueness rules, each ignoring the user's own row: user names are unique,
        /// and an employee has at most one user. For example, editing user 5 to the name of user 8
        /// sets UserDublicate and returns false.
        /// </summary>
        private bool ValidateSecurityUser(string userName, int? userCode, int? empCode)
        {
            if (dbContext.SecurityUsers.Any(p => p.UserName == userName && p.SecurityUserCode != userCode))
            {
                OperationResult = (int)Models.Common.OperationResult.UserDublicate;
                return false;
            }

            // Users without an employee skip the employee rule, so any number of them may exist.
            if (empCode != null)
            {
                if (dbContext.SecurityUsers.Any(p => p.EmployeeCode == empCode && p.SecurityUserCode != userCode))
                {
                    OperationResult = (int)Models.Common.OperationResult.EmployeeUserDublicate;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Removes the user's detail and location rows together with the user in one save. Single
        /// runs outside the try, so an unknown id throws. Any exception raised during removal or
        /// saving is reported as CantDelete instead of propagating.
        /// </summary>
        public void Delete(int id)
        {
            var employee = dbContext.SecurityUsers
                .Include(p => p.SecurityUserDetails)
                .Include(p => p.SecurityUserLocations)
                .Single(p => p.SecurityUserCode == id);

            try
            {
                dbContext.SecurityUserDetails.RemoveRange(employee.SecurityUserDetails);
                dbContext.SecurityUserLocations.RemoveRange(employee.SecurityUserLocations);
                dbContext.SecurityUsers.Remove(employee);

                OperationResult = dbContext.SaveChanges();
            }
            catch (Exception)
            {
                OperationResult = (int)Models.Common.OperationResult.CantDelete;
            }
        }

        /// <summary>
        /// Replaces the stored image value. A save that writes nothing still reports Success.
        /// </summary>
        public void UpdateUserImage(int userCode, string userImage)
        {
            var user = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            user.UserImage = userImage;

            dbContext.Entry(user).State = System.Data.Entity.EntityState.Modified;

            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                OperationResult = (int)Models.Common.OperationResult.Success;
            }
        }

        /// <summary>
        /// Codes of active, editable users in the group who are assigned to the location.
        /// </summary>
        public List<int> GetUsersByGroup(int locationCode, int groupCode)
        {
            return dbContext.SecurityUsers
                            .Where(p => p.IsEditable && p.IsActive)
                            .Where(p => p.SecurityGroupCode == groupCode)
                            .Where(p => p.SecurityUserLocations.Any(s => s.LocationCode == locationCode))
                            .Select(p => p.SecurityUserCode)
                            .ToList();
        }

        /// <summary>
        /// Same filter for several groups. Display names combine user name and personal name, for
        /// example "jdoe - John".
        /// </summary>
        public List<SecurityUserModel> GetUsersByGroupIdz(int locationCode, List<int> groupIdz)
        {
            return dbContext.SecurityUsers
                            .Where(p => p.IsEditable && p.IsActive)
                            .Where(p => groupIdz.Contains(p.SecurityGroupCode))
                            .Where(p => p.SecurityUserLocations.Any(s => s.LocationCode == locationCode))
                            .Select(p => new SecurityUserModel
                            {
                                SecurityUserCode = p.SecurityUserCode,
                                Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                                Name = p.UserName + " - " + p.Name
                            })
                            .ToList();
        }

        /// <summary>
        /// When the LocationManadatory config is false, the location is ignored. Non-editable users
        /// are included only for the special user, and a null group code means any group.
        /// </summary>
        public List<SecurityUserModel> FindUsersByGroup(int locationCode, int userCode, int? groupCode)
        {
            var config = dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory");
            var isLocationManadatory = Convert.ToBoolean(config.ConfigValue);

            return dbContext.SecurityUsers
                            .Where(p => p.IsActive)
                            .Where(p => p.IsEditable || userCode == (int)Models.Common.SpecialUsers.DALTATOUser)
                            .Where(p => groupCode == null || p.SecurityGroupCode == groupCode)
                            .Where(p => isLocationManadatory == false || p.SecurityUserLocations.Any(s => s.LocationCode == locationCode))
                            .Select(p => new SecurityUserModel
                            {
                                SecurityUserCode = p.SecurityUserCode,
                                Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                                Name = p.UserName + " - " + p.Name
                            })
                            .ToList();
        }

        /// <summary>
        /// Active users flagged IsGeneral, with the same combined display names.
        /// </summary>
        public List<SecurityUserModel> GetGeneralUser()
        {
            return dbContext.SecurityUsers
                .Where(p => p.IsActive && p.IsGeneral)
                .Select(p => new SecurityUserModel
                {
                    SecurityUserCode = p.SecurityUserCode,
                    Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                    Name = p.UserName + " - " + p.Name
                }).ToList();
        }

        /// <summary>
        /// Active users marked as interview responsible, restricted by location only when
        /// LocationManadatory is true.
        /// </summary>
        public List<SecurityUserModel> GetUsersForRecruitMent(int locationCode)
        {
            var config = dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory");
            var isLocationManadatory = Convert.ToBoolean(config.ConfigValue);

            return dbContext.SecurityUsers
                            .Where(p => p.IsActive)
                            .Where(p => p.RecruitResponsibleInterview)
                            .Where(p => isLocationManadatory == false || p.SecurityUserLocations.Any(s => s.LocationCode == locationCode))
                            .Select(p => new SecurityUserModel
                            {
                                SecurityUserCode = p.SecurityUserCode,
                                Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                                Name = p.UserName + " - " + p.Name
                            })
                            .ToList();
        }

        /// <summary>
        /// Unlike the overload above, location is always required, and for callers other than the
        /// special user the result is limited to users whose employee is in userEmployees.
        /// </summary>
        public List<SecurityUserModel> FindUsersByGroup(int locationCode, int userCode, int? groupCode, List<int?> userEmployees)
        {
            return dbContext.SecurityUsers
                            .Where(p => p.IsActive)
                            .Where(p => p.IsEditable || userCode == (int)Models.Common.SpecialUsers.DALTATOUser)
                            .Where(p => groupCode == null || p.SecurityGroupCode == groupCode)
                            .Where(p => p.SecurityUserLocations.Any(s => s.LocationCode == locationCode))
                            .Where(p => userCode == (int)Models.Common.SpecialUsers.DALTATOUser || userEmployees.Contains(p.EmployeeCode))
                            .Select(p => new SecurityUserModel
                            {
                                SecurityUserCode = p.SecurityUserCode,
                                Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                                Name = p.UserName + " - " + p.Name
                            })
                            .ToList();
        }

        /// <summary>
        /// Active users whose linked employee is also active. With country "EG" this means
        /// Employee.Active equals Active.Yes; otherwise the employee's HRStatusCode must be one of
        /// the HRStatus codes marked HRActive. A null userEmployees adds no employee scope.
        /// </summary>
        public List<SecurityUserModel> FindAllUsersActiveByGroup(int locationCode, int userCode, int? groupCode, List<int?> userEmployees, string filter = "", string country = "EG")
        {
            List<int> statusList;
            // The active status codes are read first with Dapper on the context's own connection
            // string, and then used as a local list in the query below.
            using (IDbConnection connection = new SqlConnection(dbContext.Database.Connection.ConnectionString))
            {
                const string sqlquery = @"SELECT HRStatusCode from HRStatus where HRActive=1";
                statusList = connection.Query<int>(sqlquery).ToList();
            }
            return dbContext.SecurityUsers
                            .Include(x => x.Employee)
                            .Where(p => p.IsActive)
                            .Where(p => country == "EG" ? p.Employee.Active == (int)Models.Base.Active.Yes : statusList.Contains((int)p.Employee.HRStatusCode))
                            .Where(p => p.IsEditable || userCode == (int)Models.Common.SpecialUsers.DALTATOUser)
                            .Where(p => groupCode == null || p.SecurityGroupCode == groupCode)
                            .Where(p => p.SecurityUserLocations.Any(s => s.LocationCode == locationCode))
                            .WhereIf(userEmployees != null, p => userEmployees.Contains(p.EmployeeCode))
                            .Where(p => string.IsNullOrEmpty(filter) || (p.UserName + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.UserName + " - " + p.Name).Contains(filter.ToLower()))
                            .Select(p => new SecurityUserModel
                            {
                                SecurityUserCode = p.SecurityUserCode,
                                Arabic_Name = p.UserName + " - " + p.Arabic_Name,

                                Name = p.UserName + " - " + p.Name
                            })
                            .ToList();
        }

        /// <summary>
        /// Active users at the location with the same editable, group and filter rules as
        /// FindAllUsersActiveByGroup, but without any employee status check.
        /// </summary>
        public List<SecurityUserModel> FindAllUsersActive(int locationCode, int userCode, int? groupCode, List<int?> userEmployees, string filter = "", string country = "EG")
        {
            return dbContext.SecurityUsers
                            .Where(p => p.IsActive)
                            .Where(p => p.IsEditable || userCode == (int)Models.Common.SpecialUsers.DALTATOUser)
                            .Where(p => groupCode == null || p.SecurityGroupCode == groupCode)
                            .Where(p => p.SecurityUserLocations.Any(s => s.LocationCode == locationCode))
                            .Where(p => string.IsNullOrEmpty(filter) || (p.UserName + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.UserName + " - " + p.Name).Contains(filter.ToLower()))
                            .Select(p => new SecurityUserModel
                            {
                                SecurityUserCode = p.SecurityUserCode,
                                Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                                Name = p.UserName + " - " + p.Name
                            })
                            .ToList();
        }

        /// <summary>
        /// No active filter here. A null locationCode means any location, and a null userEmployees
        /// means any employee.
        /// </summary>
        public List<SecurityUserModel> FindAllUsersByGroup(int? locationCode, int userCode, int? groupCode, List<int?> userEmployees, string filter = "")
        {
            return dbContext.SecurityUsers
                            .Include(x => x.Employee)
                            .Where(p => p.IsEditable || userCode == (int)Models.Common.SpecialUsers.DALTATOUser)
                            .Where(p => groupCode == null || p.SecurityGroupCode == groupCode)
                            .Where(p => locationCode == null || p.SecurityUserLocations.Any(s => (int)s.LocationCode == locationCode))
                            .WhereIf(userEmployees != null, p => userEmployees.Contains(p.EmployeeCode))
                            .Where(p => string.IsNullOrEmpty(filter) || (p.UserName + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.UserName + " - " + p.Name).Contains(filter.ToLower()))
                            .Select(p => new SecurityUserModel
                            {
                                SecurityUserCode = p.SecurityUserCode,
                                Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                                Name = p.UserName + " - " + p.Name
                            })
                            .ToList();
        }

        /// <summary>
        /// Codes of active, editable users flagged IsHr.
        /// </summary>
        public List<int> GetHrUsers()
        {
            return dbContext.SecurityUsers.Where(p => p.IsEditable && p.IsActive && p.IsHr).Select(x => x.SecurityUserCode).ToList();
        }


        /// <summary>
        /// Email falls back to the linked employee's email when the user has none.
        /// </summary>
        public List<SecurityUserModel> GetUsersIsHr()
        {
            return dbContext.SecurityUsers.Where(x => x.IsActive && x.IsEditable && x.IsHr)
                .Select(p => new SecurityUserModel
                {
                    SecurityUserCode = p.SecurityUserCode,
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    Email = p.Email ?? p.Employee.EMail,
                    RecieveEmailNotifications = p.RecieveEmailNotifications
                })
                .ToList();
        }

        /// <summary>
        /// Only active users are returned, so inactive or unknown codes are left out.
        /// </summary>
        public List<SecurityUserModel> GetUsersByIds(List<int> ids)
        {
            return dbContext.SecurityUsers.Where(x => x.IsActive && ids.Contains(x.SecurityUserCode))
                .Select(p => new SecurityUserModel
                {
                    SecurityUserCode = p.SecurityUserCode,
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    Email = p.Email ?? p.Employee.EMail,
                    RecieveEmailNotifications = p.RecieveEmailNotifications
                })
                .ToList();
        }

        /// <summary>
        /// No active filter here. SecurityUserCode is not filled and stays at its default.
        /// </summary>
        public List<SecurityUserModel> GetUsersByGeneralType(byte generalTypeCode)
        {
            return dbContext.SecurityUsers.Include(x => x.SecUserGeneralTypes)
                .Where(x => x.SecUserGeneralTypes.Any(p => p.GeneralTypeCode == generalTypeCode))
                .Select(p => new SecurityUserModel
                {
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    Email = p.Email ?? p.Employee.EMail,
                    RecieveEmailNotifications = p.RecieveEmailNotifications
                })
                .ToList();
        }

        /// <summary>
        /// Bulk reset for one database. A single batch on ConnectionString removes all user-related
        /// rows and users except codes 1 and 2, and moves workflow track and config modifier
        /// references to user 1. Child tables are cleared before SecurityUser itself, and
        /// reassigning references to user 1 keeps them pointing at a user that remains. Exceptions
        /// are rethrown unchanged.
        /// </summary>
        public void DeleteAllSecurityUser()
        {

            try
            {
                var stringBuilder = new StringBuilder();

                stringBuilder.AppendLine(" Delete from SecurityUserDetail where [SecurityUserID] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from SecurityUserLocation where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from SecurityUserSection where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from SecurityUserFavoriteMenu where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" update WF_TrackDetail set UserId = 1");

                stringBuilder.AppendLine("  update  ConfigParameter set ModifiedBy=1");

                stringBuilder.AppendLine(" Delete from AC_SecurityUserExportAuthority where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from AC_SecurityUserTemplate where [SecurityUserCode] NOT IN ( 1,2)");

                stringBuilder.AppendLine(" Delete from AC_SecurityUserLevel where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from AC_SecurityUserTransType where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from SecurityUserAuthority where [SecurityUserCode] NOT IN ( 1,2)");

                stringBuilder.AppendLine(" Delete from SecurityLoginLog where [SecurityUserCode] NOT IN ( 1,2)");

                stringBuilder.AppendLine(" Delete from AuditAction where [UserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from SecurityUserEmailNotification where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from NotificationUser where [UserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from SecurityUserEmployee where [SecurityUserCode] NOT IN ( 1,2 )");

                stringBuilder.AppendLine(" Delete from  SecUserGeneralType where[SecurityUserCode] NOT IN(1,2 )");

                stringBuilder.AppendLine(" Delete from  SecurityUser where [SecurityUserCode] NOT IN (1,2 )");


                using (IDbConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Execute(stringBuilder.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Users linked to any of the given employee codes, with the employee email used when the
        /// user has none.
        /// </summary>
        public List<SecurityUserModel> GetEmployeesUsers(List<int?> ids)
        {
            return dbContext.SecurityUsers.Where(x => ids.Contains(x.EmployeeCode))
                .Select(p => new SecurityUserModel
                {
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    Email = p.Email ?? p.Employee.EMail,
                    RecieveEmailNotifications = p.RecieveEmailNotifications,
                    SecurityUserCode = p.SecurityUserCode

                }).ToList();
        }

        /// <summary>
        /// Null when no user is linked to the employee.
        /// </summary>
        public int? GetUserCodeByEmployeeCode(int employeeCode)
        {
            return dbContext.SecurityUsers.FirstOrDefault(p => p.EmployeeCode == employeeCode)?.SecurityUserCode;

        }
        /// <summary>
        /// Null when the user is unknown or has no linked employee.
        /// </summary>
        public int? GetEmployeeCodeByUserCode(int userCode)
        {
            return dbContext.SecurityUsers.FirstOrDefault(p => p.SecurityUserCode == userCode)?.EmployeeCode;
        }


        #endregion

        /// <summary>
        /// Counts active, editable users in this database only.
        /// </summary>
        public int GetActiveUsersCount()
        {
            return dbContext.SecurityUsers.Count(p => p.IsEditable && p.IsActive);
        }
        /// <summary>
        /// Name is formed as employee code, hyphen, localized name, for example "105-Ahmed".
        /// </summary>
        public List<SecurityUserModel> GetActiveUsers()
        {
            return dbContext.SecurityUsers.Where(p => p.IsEditable && p.IsActive).Select(p=> new SecurityUserModel {
                SecurityUserCode = p.SecurityUserCode,
                Name = p.EmployeeCode+"-"+(LanguageId == Models.Base.Languages.Arabic?p.Arabic_Name:p.Name),
                EmployeeCode = p.EmployeeCode}).ToList();
        }

        /// <summary>
        /// Sums active, editable users across every row of the Branch table. With no branch rows it
        /// falls back to this database's count. A branch that throws adds nothing, so counts of 10,
        /// failure and 5 give 15.
        /// </summary>
        public int GetBranchesActiveUsersCount()
        {
            var usersCount = 0;
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                var branches = connection.Query<Models.ConsolidatedDashboard.BranchModel>("SELECT * from Branch ").ToList();
                if(branches.Count == 0)
                {
                    return dbContext.SecurityUsers.Count(p => p.IsEditable && p.IsActive);
                }

                foreach (var b in branches)
                {

                    try
                    {

                        var connectionString = "data source=" + b.ServerName + ";initial catalog=" + b.DataBaseName + ";persist security info=True;user id=daltato;password=YOUR_DB_PASSWORD; MultipleActiveResultSets=True;App=EntityFramework;";

                        usersCount += GetActiveUserForBranch(connectionString);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return usersCount;
        }

        /// <summary>
        /// Uses the same active and editable rule as GetActiveUsersCount, but runs raw SQL against
        /// a branch connection.
        /// </summary>
        private int GetActiveUserForBranch(string connection)
        {
            var userCount = 0;
            using (IDbConnection conn = new SqlConnection(connection))
            {
                var sb =new StringBuilder();

                sb.AppendLine("select count(SecurityUserCode) ");

                sb.AppendLine("from SecurityUser");
                sb.AppendLine("where IsEditable=1 and IsActive=1");

                userCount = conn.Query<int>(sb.ToString()).FirstOrDefault();
            }
            return userCount;
        }
        /// <summary>
        /// Sets the active flag. A save with no change still reports Success.
        /// </summary>
        public void ActivateUser(int userCode,bool isActive)
        {
            var user = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == userCode);
            user.IsActive = isActive;

            dbContext.Entry(user).State = System.Data.Entity.EntityState.Modified;

            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                OperationResult = (int)Models.Common.OperationResult.Success;
            }
        }

        /// <summary>
        /// Returns every user with image and a small employee subset. Employee is null for users
        /// without a linked employee.
        /// </summary>
        public List<SecurityUserModel> GetAllImageForUser(SecurityUserSearch securityUser)
        {
            var isActive = securityUser.SrchIsActive == null ? false : Convert.ToBoolean(securityUser.SrchIsActive);
            return dbContext.SecurityUsers.Include(x => x.Employee)
                .Select(p => new SecurityUserModel
                {
                    SecurityUserCode = p.SecurityUserCode,
                    Name = LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name,
                    EmployeeCode = p.EmployeeCode,
                    UserImage = p.UserImage,
                    Employee = (p.Employee == null ? null :
                    new Models.BasicData.EmployeeModel
                    {
                        Sex = p.Employee.Sex,
                        EmployeeCode = p.Employee.EmployeeCode,
                        EmployeeGuide = p.Employee.EmployeeGuide,
                    })
                }).ToList();
        }

        /// <summary>
        /// Returns 0 when no user is linked to the employee.
        /// </summary>
        public int GetSecurityUsersCode(int? employeeCode)
        {
            return dbContext.SecurityUsers.Where(p => p.EmployeeCode == employeeCode).Select(p => p.SecurityUserCode).FirstOrDefault();
        }

        /// <summary>
        /// Returns false when the user code is unknown, the default for bool.
        /// </summary>
        public bool ChickUserIsFirstLogin(int userCode)
        {
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(p => p.IsFirstLogin).FirstOrDefault();
        }

        /// <summary>
        /// The cast to int lets the nullable EmployeeCode be compared with the list of plain codes.
        /// </summary>
        public List<SecurityUserModel> GetUserCodeListByEmployeeCode(List<int> listEmployeeCode)
        {
            return Mapper.Map<List<SecurityUser>, List<SecurityUserModel>>(dbContext.SecurityUsers.Where(p => listEmployeeCode.Contains((int)p.EmployeeCode)).ToList());
        }
        /// <summary>
        /// Light projection of name, email and notification flag for users of the given employees.
        /// </summary>
        public List<SecurityUserModel> GetUserListByEmpCodeForNewAppraisalService(List<int> listEmployeeCode)
        {
            return dbContext.SecurityUsers.Where(p => listEmployeeCode.Contains((int)p.EmployeeCode)).Select(p => new SecurityUserModel
            {
                SecurityUserCode = p.SecurityUserCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                RecieveEmailNotifications = p.RecieveEmailNotifications,
                Email = p.Email
            }).ToList();
        }
        /// <summary>
        /// Same light projection for one user, or null when the code is unknown.
        /// </summary>
        public SecurityUserModel GetByIdForNewAppraisalService(int id)
        {
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == id).Select(p => new SecurityUserModel
            {
                SecurityUserCode = p.SecurityUserCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                RecieveEmailNotifications = p.RecieveEmailNotifications,
                Email = p.Email
            }).FirstOrDefault();
        }
        /// <summary>
        /// List holding at most one entry, with the combined display names.
        /// </summary>
        public List<SecurityUserModel> GetCurrentUser(int userCode)
        {
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(p => new SecurityUserModel
            {
                SecurityUserCode = p.SecurityUserCode,
                Arabic_Name = p.UserName + " - " + p.Arabic_Name,
                Name = p.UserName + " - " + p.Name
            }).ToList();
        }
        /// <summary>
        /// List holding the user's EmployeeCode, possibly null, or empty when the user is unknown.
        /// </summary>
        public List<int?> GetSecUserEmpCods(int userCode)
        {
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode).ToList();
        }
        /// <summary>
        /// Employee codes the user is granted at the location, taken from SecurityUserEmployees.
        /// </summary>
        public List<int> GetUserEmployees(int securityUserCode, byte locationCode)
        {
            return dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == securityUserCode).Where(p => p.LocationCode == locationCode).Select(p => p.EmployeeCode).ToList();
        }
        /// <summary>
        /// True when the user is granted at least one of the listed employees, at any location.
        /// </summary>
        public bool CheckEmployeePrivilage(int securityUserCode, List<int> listEmpPrivilage)
        {
            return dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == securityUserCode).Any(x => listEmpPrivilage.Contains(x.EmployeeCode));
        }

        /// <summary>
        /// Users who have finished their first login, excluding user 1.
        /// </summary>
        public List<SecurityUserModel> GetAllNotIsFirstLogin()
        {
            return dbContext.SecurityUsers.Where(p => p.IsFirstLogin == false && p.SecurityUserCode != 1).Select(p =>
            new SecurityUserModel
            {
                UserName = p.UserName,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name
            }).ToList();
        }
        /// <summary>
        /// Wraps the employee's hiring date in a model, or returns null when the employee is
        /// unknown.
        /// </summary>
        public SecurityUserModel GetHiringDate(int employeeCode)
        {
            return dbContext.Employees.Where(x => x.EmployeeCode == employeeCode).Select(h => new SecurityUserModel
            {
                HiringDate = h.HiringDate
            }).FirstOrDefault();
        }

        /// <summary>
        /// Localized user name, or null when the user is unknown.
        /// </summary>
        public string GetSecurityUserNameById(int securityUserCode)
        {
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == securityUserCode).Select(p => LanguageId == Models.Base.Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault();
        }

        /// <summary>
        /// Copies the personal names of every linked employee onto its user and saves once, so
        /// either all users change or none do. Any exception is reported as false, including one
        /// raised when a linked employee row cannot be found.
        /// </summary>
        public bool UpdateSecurityUserFromEmployee()
        {
            try
            {
                var securityUsersList = dbContext.SecurityUsers.ToList();
                foreach (var securityuser in securityUsersList)
                {
                    if (securityuser.EmployeeCode != null)
                    {
                        var employee = dbContext.Employees.Where(x => x.EmployeeCode == securityuser.EmployeeCode).FirstOrDefault();
                        securityuser.Name = employee.Name;
                        securityuser.Arabic_Name = employee.Arabic_Name;
                        dbContext.Entry(securityuser).State = System.Data.Entity.EntityState.Modified;
                    }
                }
                dbContext.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Null when the employee is unknown or the sex value is empty.
        /// </summary>
        public bool? GetSex(int employeeCode)
        {
            return dbContext.Employees.Where(x => x.EmployeeCode == employeeCode).Select(h => h.Sex).FirstOrDefault();
        }

        /// <summary>
        /// A missing config value gives null, which Convert.ToBoolean turns into false. Text that
        /// is not a boolean throws, and the catch also returns false.
        /// </summary>
        public bool IsReadFromPayRoll()
        {
            try
            {
                using (IDbConnection msSqlConnection = new SqlConnection(ConnectionString))
                {
                    var val = msSqlConnection.Query<string>("select ConfigValue from ConfigParameter where ConfigKey='ReadTimeAttandancePayRoll'").FirstOrDefault();
                    return Convert.ToBoolean(val);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads from the payroll database when IsReadFromPayRoll is true, otherwise from this one.
        /// The codes go as one comma-joined parameter that dbo.f_split splits in SQL, so [3, 17] is
        /// sent as "3,17".
        /// </summary>
        public List<Models.Personal.EmployeeModel> EmployeeByEmployeeCode(List<int?> employeeCodes)
        {
            using (IDbConnection msSqlConnection = new SqlConnection(IsReadFromPayRoll() ? AppBranchProperties.PayrollAppConnection : ConnectionString))
            {
                var oEmployeeCodes = String.Join(",", employeeCodes);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT EmployeeCode, EMail FROM Employees WHERE EmployeeCode IN(SELECT val FROM dbo.f_split(@employeeCodes, ','))");
                return msSqlConnection.Query<Models.Personal.EmployeeModel>(sb.ToString(), new { employeeCodes = oEmployeeCodes }).ToList();
            }
        }

        /// <summary>
        /// NameAr is aliased to Arabic_Name so that Dapper maps it onto the model property.
        /// </summary>
        public List<Models.Common.ClientBranchModel> GetClientBranchs(string conn, int clientCode)
        {
            return DapperDataLayer.Query<Models.Common.ClientBranchModel>(conn, string.Format("SELECT [BranchId],[Name],[NameAr] as Arabic_Name FROM [Branches] where ClientCode={0} ",
                clientCode), null).ToList();
        }

        /// <summary>
        /// Finds the user's non-consolidated branch codes locally and then reads those branches
        /// from the given connection. With no codes, it returns an empty list without a second
        /// query.
        /// </summary>
        public List<Models.Common.ClientBranchModel> GetSecurityUserBranchs(string conn, int userCode)
        {
            var result = dbContext.SecurityUserBranches
                          .Where(p => p.SecurityUserCode == userCode && !p.IsConsolidated)
                          .Select(p => p.BranchCode)
                          .ToList();
            if (result.Count == 0 || result == null)
                return new List<ClientBranchModel>();


            var idz = String.Join(",", result);
            return DapperDataLayer.Query<Models.Common.ClientBranchModel>(conn, "SELECT [BranchId],[Name],[NameAr] as Arabic_Name FROM [Branches] where BranchId in(" + idz + ") ",
                 null).ToList();
        }

        /// <summary>
        /// Stores the given password exactly as passed, without EncryptionManager, so the caller
        /// must supply the stored form. IsFirstLogin is set to true at the same time.
        /// </summary>
        public void UpdateUserToDefualtPassword(int securityUserCode, string defualtPassword)
        {
            var user = dbContext.SecurityUsers.Single(p => p.SecurityUserCode == securityUserCode);
            user.Password = defualtPassword;
            user.IsFirstLogin = true;
            dbContext.Entry(user).State = System.Data.Entity.EntityState.Modified;

            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                OperationResult = (int)Models.Common.OperationResult.Success;
            }
        }
    }
}
