/*
 * Manages the rows that grant a security user an authority, each tied to a location through its
 * authority, with an optional default flag, an optional date window, a notification flag and soft
 * deletion. Queries project rows into models and pick Arabic or English names from the inherited
 * LanguageId. Add and Edit first reject an authority the user already holds at that location, then
 * clear the user's other defaults there, then save. Writes report through the inherited
 * OperationResult, where negative values mean the change was refused. Delete soft-deletes only
 * after checking that the grant is unused and not the default.
 */
using DAL.AdminComm;
using DALTATOArchitectureBase.Paging;
using Models.AdminComm;
using Models.Common;
using System.Collections.Generic;
using System;
using System.Linq;
using BLL.Base;
using Models.Base;
using System.Data.Entity;
using AutoMapper;

namespace BLL.AdminComm
{


    /// <summary>
    /// Wraps one AdminCommEntities context for its whole lifetime, so queries and saves made
    /// through one instance share the same change tracker.
    /// </summary>
    public class SecurityUserAuthorityRepository : BaseRepository,IRepository<SecurityUserAuthorityModel, int>
    {
        #region Constructor
        /// <summary>
        /// Set after the first Dispose call so later calls do not dispose the context again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Created in the constructor from the given connection string and owned by this
        /// repository, which disposes it.
        /// </summary>
        private readonly AdminCommEntities _dbContext;

        public SecurityUserAuthorityRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// The context is disposed only when disposing is true; with false, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {

                if (disposing)
                {
                    _dbContext.Dispose();

                }

            }
            this._disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The context has already been released, so finalization is skipped.
            GC.SuppressFinalize(this);
        }


        #endregion

        public List<SecurityUserModel> GetAuthorityUsers(int authorityCode)
        {

            // Returns every non-deleted holder of one authority, with no date-window or IsActive
            // check. The Email falls back to the linked employee's EMail when the user's own Email
            // is null.
            var authorityUsers = (from p in _dbContext.SecurityUserAuthorities where p.AuthorityCode == authorityCode && !p.IsDeleted select new SecurityUserModel()
            {
                // The display name is Arabic_Name when the repository language is Arabic and Name
                // otherwise.
                Name = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,
                Email= p.SecurityUser.Email ?? p.SecurityUser.Employee.EMail,
                RecieveEmailNotifications = p.SecurityUser.RecieveEmailNotifications,
                SecurityUserCode = p.SecurityUser.SecurityUserCode
            }).ToList();
            return authorityUsers;
        }

        public bool GetCheckAuthorityHaveDefaultForEdit(int securityUserCode, int locationCode,int securityUserAuthorityCode)
        {
            // The row being edited is left out, so a default that is only itself does not count.
            // For example, with user 5 at location 2 whose sole default is row 40, passing 40
            // returns false and passing 41 returns true.
            var haveDefault = _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                .Any(p => p.SecurityUserCode == securityUserCode
                && p.AC_Authority.LocationCode == locationCode
                && p.IsDefault
                && p.SecurityUserAuthorityCode != securityUserAuthorityCode);
            return haveDefault;
        }

        public bool GetCheckAuthorityHaveDefault(int securityUserCode, int locationCode )
        {
            // Unlike the edit variant, this counts every non-deleted default of the user at the
            // location, including the row about to change.
            var haveDefault = _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                .Any(p => p.SecurityUserCode == securityUserCode
                && p.AC_Authority.LocationCode == locationCode
                && p.IsDefault);
            return haveDefault;
        }

        public List<SecurityUserModel> GetAuthoritiesUsers(List<int> ids)
        {

            // Returns holders of any listed authority whose grant is in effect today and whose
            // user is active; an empty ids list matches nothing. Both ends of the window are
            // inclusive and a null end is open. For example, a grant starting tomorrow is left
            // out, and one ending today is kept.
            var authorityUsers = (from p in _dbContext.SecurityUserAuthorities
                                  where !p.IsDeleted
                                  where  ids.Contains(p.AuthorityCode)
                                  where !p.StartDate.HasValue || p.StartDate.Value <= DateTime.Today
                                  where !p.EndDate.HasValue || p.EndDate.Value >= DateTime.Today
                                  where p.SecurityUser.IsActive
                                  select new SecurityUserModel()
                                  {
                                      Name = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,
                                      Email = p.SecurityUser.Email??p.SecurityUser.Employee.EMail,
                                      RecieveEmailNotifications = p.SecurityUser.RecieveEmailNotifications,
                                      SecurityUserCode = p.SecurityUser.SecurityUserCode

                                  }).ToList();
            return authorityUsers;
        }

        public PagingResult<SecurityUserAuthorityModel> GetAllUserAuthorities(UserAuthoritySearch search, PagingRequest pagingRequest)
        {
            // Each search field that is null skips its filter. The date filters compare the date
            // part only, so when SrcFromDate or SrcToDate is set, rows with a null StartDate or
            // EndDate do not match.
            return _dbContext.SecurityUserAuthorities.Where(p => search.SrcLocationCode == null || p.AC_Authority.LocationCode == search.SrcLocationCode)
                                                                .Where(p => search.SrcAuthorityCode == null || p.AuthorityCode == search.SrcAuthorityCode)
                                                                .Where(p => search.SrcUserCode == null || p.SecurityUserCode == search.SrcUserCode)
                                                                .Where(p => search.SrcFromDate == null || DbFunctions.TruncateTime(p.StartDate) >= search.SrcFromDate)
                                                                .Where(p => search.SrcToDate == null || DbFunctions.TruncateTime(p.EndDate) <= search.SrcToDate)
                                                                .Where(p => !p.IsDeleted)
                                                                .Select(p => new SecurityUserAuthorityModel()
                                                                 {

                                                                     SecurityUserAuthorityCode = p.SecurityUserAuthorityCode,

                                                                     AuthorityCode = p.AuthorityCode,

                                                                     SecurityUserCode = p.SecurityUserCode,

                                                                     AuthorityName = LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name,

                                                                     UserFullName = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,

                                                                     UserName = p.SecurityUser.UserName,
                                                                     AuthoritySerial = p.AC_Authority.AuthoritySerial,

                                                                     IsDefault = p.IsDefault,
                                                                     NotificationSent = p.NotificationSent,
                                                                     StartDate = p.StartDate,
                                                                     EndDate = p.EndDate
                                                                 }).ToPagingResult(pagingRequest);


        }

        public SecurityUserAuthorityModel GetById(int id)
        {
            // Single throws when no row has this code, and deleted rows are not filtered out.
            // LocationCode is projected because Add and Edit key their duplicate check and default
            // clearing on it.
            return _dbContext.SecurityUserAuthorities.Where(p => p.SecurityUserAuthorityCode == id).Select(p => new SecurityUserAuthorityModel()
            {
                LocationCode = p.AC_Authority.LocationCode,
                AuthorityCode = p.AuthorityCode,
                SecurityUserCode = p.SecurityUserCode,
                SecurityUserAuthorityCode = p.SecurityUserAuthorityCode,
                IsDefault = p.IsDefault,
                StartDate = p.StartDate,
                EndDate = p.EndDate,
                AuthorityName = LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name,
                NotificationSent = p.NotificationSent,
            }).Single();
        }

        /// <summary>
        /// Returns the new row's code, or 0 when validation fails, in which case OperationResult is
        /// already -1.
        /// </summary>
        public int Add(SecurityUserAuthorityModel model)
        {
            if (ValidateUserAuthorityModel(model))
            {
                if (model.IsDefault)
                {
                    // Other non-deleted defaults of the same user at the same location are cleared
                    // so that the new default is the only one there.
                    foreach (var item in _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                            .Where(p => p.SecurityUserCode == model.SecurityUserCode && p.IsDefault && p.AC_Authority.LocationCode == model.LocationCode).ToList())
                    {
                        // The tracked entity is mapped to a model, its flag is cleared, and the
                        // values are copied back. SetValues then marks only the changed properties
                        // as modified.
                        var serverItem = AutoMapper.Mapper.Map<SecurityUserAuthority, SecurityUserAuthorityModel>(item);
                        serverItem.IsDefault = false;
                        _dbContext.Entry(item).CurrentValues.SetValues(serverItem);

                    }
                }
                var existing = AutoMapper.Mapper.Map<SecurityUserAuthorityModel, SecurityUserAuthority>(model);
                _dbContext.SecurityUserAuthorities.Add(existing);
                // The cleared defaults and the new row are written in this one SaveChanges call.
                OperationResult = _dbContext.SaveChanges();
                // The code is read from the entity after SaveChanges, once the store has filled in
                // its generated key.
                return existing.SecurityUserAuthorityCode;
            }
            return 0;
        }

        /// <summary>
        /// Refuses an edit that would give the user, at this location, an authority held by another
        /// non-deleted row. The row's own record is excluded, so keeping its current authority
        /// passes.
        /// </summary>
        private bool ValidateEditUserAuthorityModel(SecurityUserAuthorityModel model)
        {
            var defaultUserExistingAuthorities = _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                .Where(p => p.SecurityUserCode == model.SecurityUserCode)
                .Where(p => p.AC_Authority.LocationCode == model.LocationCode)
                .Where(p => p.SecurityUserAuthorityCode != model.SecurityUserAuthorityCode).Include(p => p.AC_Authority).ToList();

            if (defaultUserExistingAuthorities.Count > 0 && defaultUserExistingAuthorities.Any(p => p.AuthorityCode == model.AuthorityCode))
            {
                OperationResult = -1;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses to add an authority the user already holds, undeleted, at this location. For
        /// example, when user 5 has authority 9 at location 2, adding 9 again sets OperationResult
        /// to -1.
        /// </summary>
        private bool ValidateUserAuthorityModel(SecurityUserAuthorityModel model)
        {
            var defaultUserExistingAuthorities = _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                .Where(p => p.SecurityUserCode == model.SecurityUserCode)
                .Where(p => p.AC_Authority.LocationCode == model.LocationCode).Include(p => p.AC_Authority).ToList();
            if (defaultUserExistingAuthorities.Count > 0 && defaultUserExistingAuthorities.Any(p => p.AuthorityCode == model.AuthorityCode))
            {
                OperationResult = -1;
                return false;
            }
            return true;
        }

        public void Edit(SecurityUserAuthorityModel model)
        {
            // When validation fails, nothing is saved and OperationResult stays -1.
            if (ValidateEditUserAuthorityModel(model))
            {
                if (model.IsDefault)
                {
                    // Same default clearing as Add, but the edited row is excluded, so it is not
                    // cleared and then set again.
                    foreach (var item in _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted).Where(p => p.SecurityUserCode == model.SecurityUserCode
                   && p.IsDefault
                   && p.AC_Authority.LocationCode == model.LocationCode
                   && p.SecurityUserAuthorityCode != model.SecurityUserAuthorityCode).ToList())
                    {

                        var serverItem = AutoMapper.Mapper.Map<SecurityUserAuthority, SecurityUserAuthorityModel>(item);
                        serverItem.IsDefault = false;
                        _dbContext.Entry(item).CurrentValues.SetValues(serverItem);

                    }
                }
                // Single throws when the code in the model does not exist.
                var existing = _dbContext.SecurityUserAuthorities.Single(p => p.SecurityUserAuthorityCode == model.SecurityUserAuthorityCode);

                // When today falls inside the new window, the notification flag is reset. That
                // lets GetUserAuthorityExpired report the grant again once it ends. When the new
                // window has already passed, the caller's NotificationSent value is kept.
                if (!checkIsExpiredAuthority(model))
                {
                    model.NotificationSent = false;

                }

                // Every property of the model whose name matches the entity overwrites the stored
                // value.
                _dbContext.Entry(existing).CurrentValues.SetValues(model);

                OperationResult = _dbContext.SaveChanges();
                // A save that changed no rows still reports 1, so an edit that changed nothing
                // counts as success.
                OperationResult = OperationResult == 0 ? 1 : OperationResult;
            }


        }

        public void AddSecurityUserAuthorityHistory(SecurityUserAuthorityModel oldModel, DateTime creationDate, int createdBy)
        {
            // Takes a snapshot of the values passed in, meant to be the state before an edit. It
            // is saved at once, in a SaveChanges call separate from Edit's.
            var model = new SecurityUserAuthorityHistory
            {
                SecurityUserAuthorityCode = oldModel.SecurityUserAuthorityCode ?? 0,
                SecurityUserCode = oldModel.SecurityUserCode,
                AuthorityCode = oldModel.AuthorityCode,
                IsDefault = oldModel.IsDefault,
                StartDate = oldModel.StartDate,
                EndDate = oldModel.EndDate,
                CreatedBy = createdBy,
                CreationDate = creationDate

            };
            _dbContext.SecurityUserAuthorityHistories.Add(model);
            OperationResult = _dbContext.SaveChanges();
        }


        public void EditNotificationSent(SecurityUserAuthorityModel model)
        {
            // Although only the flag is in the name, every matching property of the model is
            // copied onto the stored row.
            var existing = _dbContext.SecurityUserAuthorities.Single(p => p.SecurityUserAuthorityCode == model.SecurityUserAuthorityCode);

            _dbContext.Entry(existing).CurrentValues.SetValues(model);
            OperationResult = _dbContext.SaveChanges();
            // As in Edit, a save that changes nothing still reports 1.
            OperationResult = OperationResult == 0 ? 1 : OperationResult;
        }


        /// <summary>
        /// Returns false only when today's date lies within StartDate to EndDate, both inclusive. A
        /// null date becomes DateTime.MinValue, so a null start counts as already begun and a null
        /// end counts as already ended. For example, start null and end null gives true.
        /// </summary>
        private bool checkIsExpiredAuthority(SecurityUserAuthorityModel model)
        {
            // The check uses the server's local date, DateTime.Now, and not UTC.
            if (model.StartDate.GetValueOrDefault().Date  <= DateTime.Now.Date)
            {
                if (model.EndDate.GetValueOrDefault().Date  >= DateTime.Now.Date)
                {
                   return false;
                }
            }
            return true;
        }

        public void Delete(int id, DateTime deletedDate, int deletedBy)
        {
            // Single throws when no row has this id. The checks below run in order, and the first
            // match returns without saving.
            var userAuthority = _dbContext.SecurityUserAuthorities.Single(p => p.SecurityUserAuthorityCode == id);
            // Check if this user and this authority created any transaction
            var isUsed = _dbContext.AC_Transaction.Where(p => p.TransactionStatusCode != (int)EnumTransactionStatus.Claesed).Where(p => p.AuthorityCode == userAuthority.AuthorityCode).Where(p => p.CreatedBy == userAuthority.SecurityUserCode).Any();
            // OperationResult -1 covers a transaction not in EnumTransactionStatus.Claesed that
            // this user created under this authority.
            if (isUsed)
            {
                OperationResult = -1;
                return;
            }
            // Check if this user and this authority created any transaction reply
            var isUsedAsTransactionReply = _dbContext.AC_TransactionReply.Where(p => p.AC_Transaction.TransactionStatusCode != (int)EnumTransactionStatus.Claesed).Where(p => p.AuthorityCode == userAuthority.AuthorityCode).Where(p => p.CreatedBy == userAuthority.SecurityUserCode).Any();
            // A reply on a transaction not in Claesed status also gives -1, so callers cannot tell
            // it apart from the previous check.
            if (isUsedAsTransactionReply)
            {
                OperationResult = -1;
                return;
            }

            //Check if this user and this authority created any decision
            var isUsedAsDecision = _dbContext.AC_Decision.Where(p => p.AuthorityCode == userAuthority.AuthorityCode).Where(p => p.CreatedBy == userAuthority.SecurityUserCode).Any();
            // Decisions count whatever their status, and give -2.
            if (isUsedAsDecision)
            {
                OperationResult = -2;
                return;
            }
            //Check if this authority is Default
            if (userAuthority.IsDefault)
            {
                // The default grant is never deleted here; the caller gets -3.
                OperationResult = -3;
                return;
            }


            userAuthority.IsDeleted = true;
            userAuthority.DeletedBy = deletedBy;
            userAuthority.DeletedDate = deletedDate;
            // Marking the whole entity Modified writes every column, not only the three deletion
            // fields.
            _dbContext.Entry(userAuthority).State = EntityState.Modified;
            OperationResult = _dbContext.SaveChanges();
        }

        public List<SecurityUserAuthorityModel> GetAll()
        {
            // UserName here holds the user's display name in the current language, not the login
            // name that GetAllUserAuthorities puts in the same property.
            return _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted).Select(p => new SecurityUserAuthorityModel()
            {
                SecurityUserAuthorityCode = p.SecurityUserAuthorityCode,
                AuthorityCode = p.AuthorityCode,
                SecurityUserCode = p.SecurityUserCode,

                AuthorityName = LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name,
                UserName = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name
            }).ToList();
        }

        public List<SecurityUserModel> GetSecurityUserByLocation(byte locationCode)
        {

            // AsQueryable keeps this as an untranslated query, so Contains below becomes a
            // subquery in the single SQL statement run by ToList.
            var locationUsers = _dbContext.SecurityUserLocations.Where(p => p.LocationCode == locationCode).Select(p => p.SecurityUserCode).AsQueryable();
            // Only editable users are listed, with both names prefixed by the login name, for
            // example "jsmith - John Smith".
            return _dbContext.SecurityUsers.Where(p => locationUsers.Contains(p.SecurityUserCode) && p.IsEditable).Select((s) => new SecurityUserModel()
            {
                SecurityUserCode = s.SecurityUserCode,
                Name = s.UserName + " - " + s.Name,
                Arabic_Name = s.UserName + " - " + s.Arabic_Name

            }).ToList();

        }

        public List<SecurityUserModel> GetSecurityUserByLocation(byte locationCode, int securityUserCode)
        {
            // Narrows the location check to one user, so the list holds that user only if they are
            // assigned to the location and editable, and is empty otherwise.
            var locationUsers = _dbContext.SecurityUserLocations.Where(p => p.LocationCode == locationCode && p.SecurityUserCode == securityUserCode).Select(p => p.SecurityUserCode).AsQueryable();
            return _dbContext.SecurityUsers.Where(p => locationUsers.Contains(p.SecurityUserCode) && p.IsEditable).Select((s) => new SecurityUserModel()
            {
                SecurityUserCode = s.SecurityUserCode,
                Name = s.UserName + " - " + s.Name,
                Arabic_Name = s.UserName + " - " + s.Arabic_Name

            }).ToList();

        }
        public List<SecurityUserModel> GetSecurityUserByLocation(byte locationCode, string filter)
        {

            var locationUsers = _dbContext.SecurityUserLocations.Where(p => p.LocationCode == locationCode).Select(p => p.SecurityUserCode).AsQueryable();
            // Also requires IsActive. A null or empty filter returns every match. Otherwise the
            // lowered filter must occur in "UserName - Arabic_Name" after lowering, or in
            // "UserName - Name" as stored.
            return _dbContext.SecurityUsers.Where(p => locationUsers.Contains(p.SecurityUserCode) && p.IsEditable && p.IsActive).Where(p => string.IsNullOrEmpty(filter) || ((p.UserName + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower())) || ((p.UserName + " - " + p.Name).Contains(filter.ToLower()))).Select((s) => new SecurityUserModel()
            {
                SecurityUserCode = s.SecurityUserCode,
                Name = s.UserName + " - " + s.Name,
                Arabic_Name = s.UserName + " - " + s.Arabic_Name

            }).ToList();

        }


        public int GetAuthorityCount(int securityUserCode, int locationCode)
        {
            // Counts non-deleted grants of the user at the location, default or not.
            return _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted).Where(p => p.SecurityUserCode == securityUserCode && p.AC_Authority.LocationCode == locationCode).Count();
        }

        public List<SecurityUserAuthorityModel> GetUserAuthorityExpired()
        {
            // Picks grants whose EndDate is on or before today and whose notification flag is
            // still false; a null EndDate never matches. For example, a grant that ended yesterday
            // and was never notified is returned, and Edit's reset of the flag can put it back in
            // this list later.
            return _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted).Where(x => !x.NotificationSent && DbFunctions.TruncateTime(DateTime.Now) >= x.EndDate).Select(p => new SecurityUserAuthorityModel()
            {
                SecurityUserAuthorityCode = p.SecurityUserAuthorityCode,
                AuthorityCode = p.AuthorityCode,
                SecurityUserCode = p.SecurityUserCode,
                StartDate = p.StartDate,
                EndDate = p.EndDate,
                NotificationSent = p.NotificationSent,
                IsDefault = p.IsDefault
            }).ToList();

        }

        /// <summary>
        /// A user authority is removed only by the soft delete that records who deleted it and when.
        /// </summary>
        void IRepository<SecurityUserAuthorityModel, int>.Delete(int id)
        {
            // Calls through the interface always throw, so deletion must go through the overload
            // that records the user and date.
            throw new NotSupportedException("Use Delete(id, deletedDate, deletedBy).");
        }
    }
}
