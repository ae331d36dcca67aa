/*
 * Reads and replaces the admin-communication privileges of security users: allowed user types,
 * transaction types and export authorities. Each of the three Get methods with IsSelected lists
 * the candidate rows and flags the ones stored either for one user or, when no user id is given,
 * for a group. SaveUserAdminCommPrivilege deletes the stored rows of all three kinds for the given
 * users and inserts the supplied lists for each user, committing once through the single context
 * the class owns. The ForLog methods return the stored rows for a set of users as models, so
 * whether they see the old or new state depends on calling them before or after a save.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;

namespace BLL.AdminComm
{
    public class UserAdminCommPrivilegeRepository : BaseRepository
    {
        /// <summary>
        /// Set after the first Dispose, so a repeated call does not dispose the context again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Every method queries and saves through this one context, so the removals and adds in a
        /// save are tracked together until SaveChanges.
        /// </summary>
        private readonly AdminCommEntities dbContext;

        public UserAdminCommPrivilegeRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// With disposing false the managed context is left alone; the flag is set either way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public List<SecurityUserLevelModel> GetUserTypeLevel(int groupId, int? userId)
        {
            // Only these four user type codes are offered as candidates.
            var userTypeSelect = new[] { 1, 2, 16, 17 };
            var lstAcUserLevelModel = new List<SecurityUserLevelModel>();
            var lstUserType = dbContext.UserTypes.Where(p => userTypeSelect.Contains(p.UserTypeCode)).ToList();
            // A user id takes precedence: with userId 5 and groupId 3, only user 5's rows are read
            // and the group is ignored.
            List<int> list = userId != null ? dbContext.AC_SecurityUserLevel.Where(p => p.SecurityUserCode == userId).Select(p => p.UserTypeCode).ToList()
                   : dbContext.AC_SecurityGroupLevel.Where(p => p.SecurityGroupCode == groupId).Select(p => p.UserTypeCode).ToList();
            foreach (var list2 in lstUserType)
            {
                // Selection is an in-memory Contains: if the stored codes are [1, 17], types 1 and
                // 17 come back selected and 2 and 16 unselected; the name follows LanguageId from
                // the base class.
                lstAcUserLevelModel.Add(new SecurityUserLevelModel
                {
                    UserTypeCode = list2.UserTypeCode,
                    UserTypeName = (LanguageId == Languages.Arabic) ? list2.Arabic_Name : list2.Name,
                    IsSelected = list.Contains(list2.UserTypeCode)
                });
            }
            return lstAcUserLevelModel;
        }

        public List<SecurityUserTransTypeModel> GetUserTransType(int groupId, int? userId)
        {
            var lstUserTransModel = new List<SecurityUserTransTypeModel>();
            // Unlike user types, every transaction type is listed, with no code filter.
            var lstAcUserLevel = dbContext.AC_TransactionType.ToList();
            List<int> list = userId != null ? (from p in dbContext.AC_SecurityUserTransType where p.SecurityUserCode == userId select p.TransactionTypeCode).ToList()
                        : (from p in dbContext.AC_SecurityGroupTransType where p.SecurityGroupCode == groupId select p.TransactionTypeCode).ToList();
            foreach (var list2 in lstAcUserLevel)
            {
                lstUserTransModel.Add(new SecurityUserTransTypeModel
                {
                    TransactionTypeCode = list2.TransactionTypeCode,
                    TransactionTypeName = (LanguageId == Languages.Arabic) ? list2.Arabic_Name : list2.Name,
                    IsSelected = list.Contains(list2.TransactionTypeCode)
                });
            }
            return lstUserTransModel;
        }

        public List<SecurityUserExportAuthorityModel> GetUserExportAuthority(int groupId, int? userId, int? locationCode)
        {
            var lstUserExAuth = new List<SecurityUserExportAuthorityModel>();
            // Keeps authorities at the given location that have at least one
            // SecurityUserAuthorities row with the same code; the query runs when the loop below
            // enumerates it.
            var lstAcUserExAuth = dbContext.AC_Authority.Where(p => p.LocationCode == locationCode && p.SecurityUserAuthorities.Any(w => w.AuthorityCode == p.AuthorityCode)).AsQueryable();
            // Stored selections are not filtered by location, but only authorities from the query
            // above reach the result, so selections elsewhere are not shown.
            List<int> list = userId != null ? (from p in dbContext.AC_SecurityUserExportAuthority where p.SecurityUserCode == userId select p.AuthorityCode).ToList()
                        : (from p in dbContext.AC_SecurityGroupExportAuthority where p.SecurityGroupCode == groupId select p.AuthorityCode).ToList();
            foreach (var AcUserExAuth in lstAcUserExAuth)
            {
                lstUserExAuth.Add(new SecurityUserExportAuthorityModel
                {

                    AuthorityCode = AcUserExAuth.AuthorityCode,
                    AuthoritySerial = AcUserExAuth.AuthoritySerial,
                    AuthorityName = (LanguageId == Languages.Arabic) ? AcUserExAuth.Arabic_Name : AcUserExAuth.Name,
                    IsSelected = list.Contains(AcUserExAuth.AuthorityCode)
                });
            }
            return lstUserExAuth;
        }

        public void SaveUserAdminCommPrivilege(List<int> lstUsers, List<SecurityUserLevelModel> lstUserLevel, List<SecurityUserTransTypeModel> lstUserTransType, List<SecurityUserExportAuthorityModel> lstUserExportAuthority, int locationcode)
        {
            // With no users, nothing is deleted or saved and OperationResult is set to 1.
            if (lstUsers == null || !lstUsers.Any())
            {
                base.OperationResult = 1;
                return;
            }
            // User levels and transaction types are removed for these users at every location,
            // export authorities only at locationcode; rows at other locations stay.
            dbContext.AC_SecurityUserLevel.RemoveRange(dbContext.AC_SecurityUserLevel.Where(p => lstUsers.Contains(p.SecurityUserCode)));
            dbContext.AC_SecurityUserTransType.RemoveRange(dbContext.AC_SecurityUserTransType.Where(p => lstUsers.Contains(p.SecurityUserCode)));
            dbContext.AC_SecurityUserExportAuthority.RemoveRange(dbContext.AC_SecurityUserExportAuthority.Where(p => lstUsers.Contains(p.SecurityUserCode) && p.AC_Authority.LocationCode == locationcode));
            // Each list is applied to every user, so 2 users and 3 levels give 6 level rows; a
            // null list leaves that kind cleared by the removals above.
            foreach (int item in lstUsers)
            {
                if (lstUserLevel != null)
                {
                    foreach (var item3 in lstUserLevel)
                    {
                        // The entity is mapped from a fresh model holding only the type code and
                        // user code, so other values on the incoming model are not carried over.
                        var AcUserLevel = AutoMapper.Mapper.Map<SecurityUserLevelModel, AC_SecurityUserLevel>(
                                    new SecurityUserLevelModel { UserTypeCode = item3.UserTypeCode, SecurityUserCode = item });
                        dbContext.AC_SecurityUserLevel.Add(AcUserLevel);
                    }
                }
                if (lstUserTransType != null)
                {
                    foreach (var securityUserTransType in lstUserTransType)
                    {
                        var AcUserTransType = AutoMapper.Mapper.Map<SecurityUserTransTypeModel, AC_SecurityUserTransType>(
                                   new SecurityUserTransTypeModel { TransactionTypeCode = securityUserTransType.TransactionTypeCode, SecurityUserCode = item });
                        dbContext.AC_SecurityUserTransType.Add(AcUserTransType);
                    }
                }
                if (lstUserExportAuthority != null)
                {
                    foreach (var securityUserExportAuthority in lstUserExportAuthority)
                    {
                        // Incoming authorities are not checked against locationcode; they are
                        // inserted as given.
                        var AcUserExportAuthority = AutoMapper.Mapper.Map<SecurityUserExportAuthorityModel, AC_SecurityUserExportAuthority>(
                                    new SecurityUserExportAuthorityModel { AuthorityCode = securityUserExportAuthority.AuthorityCode, SecurityUserCode = item });
                        dbContext.AC_SecurityUserExportAuthority.Add(AcUserExportAuthority);
                    }
                }


            }
            // One SaveChanges commits the removals and inserts together, and OperationResult
            // receives the count of entries written.
            base.OperationResult = dbContext.SaveChanges();
        }

        public List<SecurityUserLevelModel> GetUserTypeLevels(int userCode)
        {
            // The name comes through the UserType navigation inside the query, choosing the Arabic
            // or default column by LanguageId.
            return
                dbContext.AC_SecurityUserLevel.Where(p => p.SecurityUserCode == userCode)
                    .Select(p => new SecurityUserLevelModel
                    {
                        UserTypeCode = p.UserTypeCode,
                        UserTypeName = LanguageId == Languages.Arabic ? p.UserType.Arabic_Name : p.UserType.Name
                    }).ToList();
        }

        public List<SecurityUserLevelModel> GetUserTypeLevelsForLog(List<int> usersIdz)
        {
            // Covers every user type row of the listed users, without a location filter.
            return AutoMapper.Mapper.Map<List<AC_SecurityUserLevel>, List<SecurityUserLevelModel>>(dbContext.AC_SecurityUserLevel.Where(p => usersIdz.Contains(p.SecurityUserCode)).ToList());
        }

        public List<SecurityUserTransTypeModel> GetUserTransTypesForLog(List<int> usersIdz)
        {
            return AutoMapper.Mapper.Map<List<AC_SecurityUserTransType>, List<SecurityUserTransTypeModel>>(
            dbContext.AC_SecurityUserTransType.Where(p => usersIdz.Contains(p.SecurityUserCode)).ToList());

        }

        public List<SecurityUserExportAuthorityModel> GetUserExportAuthoritiesForLog(List<int> usersIdz, int locationCode)
        {
            // Uses the same location condition as the export-authority removal in the save, so it
            // matches exactly the rows that save would replace.
            return AutoMapper.Mapper.Map<List<AC_SecurityUserExportAuthority>, List<SecurityUserExportAuthorityModel>>(
             dbContext.AC_SecurityUserExportAuthority.Where(p => usersIdz.Contains(p.SecurityUserCode)).Where(p => p.AC_Authority.LocationCode == locationCode).ToList());
        }
    }
}
