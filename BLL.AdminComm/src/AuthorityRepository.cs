/*
 * Reads and writes authority records through an Entity Framework context that each instance
 * creates from its connection string and releases in Dispose. Reads come back as AuthorityModel,
 * either mapped with AutoMapper or projected inline inside the query. Add, Edit and Delete save at
 * once and store the outcome in the inherited OperationResult. The Is...Exist checks leave out the
 * record with the given code, so an edited record is not counted as its own duplicate.
 * GetUserAuthorities joins a user's direct authority assignments with authorities delegated to
 * them for the current date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase.Paging;
using System.Data.Entity;

namespace BLL.AdminComm
{
    public class AuthorityRepository : BaseRepository, IRepository<AuthorityModel, int>
    {
        /// <summary>
        /// Set by Dispose(bool) so that a second call does not dispose the context again.
        /// </summary>
        private bool _disposed;
        private readonly AdminCommEntities _dbContext;

        public AuthorityRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            // This instance owns the context and must be disposed to release it.
            _dbContext = new AdminCommEntities(connectionString);
        }
        /// <summary>
        /// Standard dispose pattern: the context is released only when called with true from
        /// Dispose(). A false call only marks the instance as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public PagingResult<AuthorityModel> GetAuthoritySearch(byte? locationCode, PagingRequest pagingRequest)
        { 
            // Filters by location in the database and pages there too, then maps the whole paged
            // result, including its items, to the model type.
            return Mapper.Map<PagingResult<AC_Authority>, PagingResult<AuthorityModel>>(_dbContext.AC_Authority.Where(p => p.LocationCode == locationCode).ToPagingResult(pagingRequest, 0));
        }
        public List<AuthorityModel> GetAll()
        {
            return Mapper.Map<List<AC_Authority>, List<AuthorityModel>>(_dbContext.AC_Authority.ToList());
        }
        public AuthorityModel GetById(int id)
        {
            // Single throws when no row, or more than one row, has this code.
            return Mapper.Map<AC_Authority, AuthorityModel>(_dbContext.AC_Authority.Single(p => p.AuthorityCode == id));
        }
        public int Add(AuthorityModel model)
        {
            var authority = Mapper.Map<AuthorityModel, AC_Authority>(model);
            _dbContext.AC_Authority.Add(authority);
            // OperationResult holds the number of rows saved. AuthorityCode is read only after
            // SaveChanges, so a key the store generates is the one returned.
            OperationResult = _dbContext.SaveChanges();
            return authority.AuthorityCode;
        }
        public void Edit(AuthorityModel model)
        {
            var authority = _dbContext.AC_Authority.Single(p => p.AuthorityCode == model.AuthorityCode);
            // SetValues copies properties with matching names from the model onto the tracked
            // entity. Only values that differ are marked modified.
            _dbContext.Entry(authority).CurrentValues.SetValues(model);
            OperationResult = _dbContext.SaveChanges();
            // When nothing changed, SaveChanges returns 0. It is raised to 1 so an edit with no
            // changes still reads as success.
            if (OperationResult == 0) OperationResult = 1;
        }
        public void Delete(int id)
        {
            // Any exception sets OperationResult to -1. This covers a missing id thrown by Single
            // and a failed save.
            try
            {
                var authority = _dbContext.AC_Authority.Single(p => p.AuthorityCode == id);
                _dbContext.AC_Authority.Remove(authority);
                OperationResult = _dbContext.SaveChanges();
            }
            catch
            {
                OperationResult = -1;
            }
        }

        public bool IsAuthoritySerialExist(int? authorityCode, string authoritySerial)
        {
            // Pass the record's own code when editing. For example, editing code 5 with its serial
            // unchanged returns false, because row 5 is left out.
            return _dbContext.AC_Authority.Any(p => p.AuthorityCode != authorityCode && p.AuthoritySerial == authoritySerial);
        }
        public bool IsExternalAuthoritySerialExist(int? authorityCode, string externalAuthoritySerial)
        {
            // A null or empty external serial is never reported as a duplicate, so many records
            // may leave it blank.
            if(String.IsNullOrEmpty(externalAuthoritySerial)) return false;
            return _dbContext.AC_Authority.Any(p => p.AuthorityCode != authorityCode && p.ExternalAuthoritySerial == externalAuthoritySerial);
        }
        public bool IsEnglishNameAvailableExist(int? authorityCode, string enName)
        {
            // Same exclusion rule as the serial check, applied to the English name.
            return _dbContext.AC_Authority.Any(p => p.AuthorityCode != authorityCode && p.Name == enName);
        }
        public bool IsArabicNameAvailableExist(int? authorityCode, string arabicName)
        {
            return _dbContext.AC_Authority.Any(p => p.AuthorityCode != authorityCode && p.Arabic_Name == arabicName);
        }

        public List<AuthorityModel> GetAuthoritiesByLocation(byte? locationCode)
        {
            // Only active rows are returned. Display names get the serial as a prefix: serial "A1"
            // with name "X" becomes "A1-X".
            return _dbContext.AC_Authority.Where(p => p.LocationCode == locationCode && p.IsActive).Select(s =>
                  new AuthorityModel
                  {
                      AuthorityCode = s.AuthorityCode,
                      AuthoritySerial = s.AuthoritySerial,
                      Name = s.AuthoritySerial + "-" + s.Name,
                      Arabic_Name = s.AuthoritySerial + "-" + s.Arabic_Name,
                      ExternalAuthoritySerial = s.ExternalAuthoritySerial
                  }).ToList();
        }
        public List<AuthorityModel> GetAuthoritiesByLocationOther(byte? locationCode)
        {
            // Like GetAuthoritiesByLocation, but limited to AuthorityKind 3 and without the serial
            // prefix on names.
            return _dbContext.AC_Authority.Where(p => p.LocationCode == locationCode && p.IsActive && p.AuthorityKind == 3).Select(s =>
                  new AuthorityModel
                  {
                      AuthorityCode = s.AuthorityCode,
                      AuthoritySerial = s.AuthoritySerial,
                      Name = s.Name,
                      Arabic_Name = s.Arabic_Name,
                      ExternalAuthoritySerial = s.ExternalAuthoritySerial
                  }).ToList();
        }

        public List<AuthorityModel> GetAuthoritiesUserLocations(List<int> srchUserLocations)
        {
            // A null list returns an empty result and no query is run.
            if (srchUserLocations == null) return new List<AuthorityModel>();
            return _dbContext.AC_Authority.Where(p => srchUserLocations.Contains(p.LocationCode) && p.IsActive).Select(s =>
            new AuthorityModel
            {
                AuthorityCode = s.AuthorityCode,
                AuthoritySerial = s.AuthoritySerial,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                ExternalAuthoritySerial = s.ExternalAuthoritySerial
            }).ToList();
        }

        public byte GetAuthorityKind(int authorityCode)
        {
            // Returns 0 when no authority has this code.
            return _dbContext.AC_Authority.Where(p => p.AuthorityCode == authorityCode).Select(p => p.AuthorityKind).FirstOrDefault();
        }

        public int GetAuthorityByLocationAndKind(byte locationCode, int authorityKind)
        {
            // Gives 0 when nothing matches. If several rows match, the first one is taken, and no
            // ordering is applied.
            return _dbContext.AC_Authority.Where(p => p.LocationCode == locationCode
                && p.AuthorityKind == authorityKind && p.IsActive).Select(s => s.AuthorityCode).DefaultIfEmpty(0)
                .FirstOrDefault();
        }

        public List<AuthorityModel> GetAllAuthorities()
        {
            return _dbContext.AC_Authority.Where(p => p.IsActive).Select(s =>
                  new AuthorityModel
                  {
                      AuthorityCode = s.AuthorityCode,
                      AuthoritySerial = s.AuthoritySerial,
                      Name = s.Name,
                      Arabic_Name = s.Arabic_Name,
                      ExternalAuthoritySerial = s.ExternalAuthoritySerial
                  }).ToList();
        }

        /// <summary>
        /// The result holds the user's direct authorities first, followed by any delegated ones
        /// flagged with IsDelegate.
        /// </summary>
        public List<AuthorityModel> GetUserAuthorities(int userCode,byte locationCode)
        {
            // Direct assignments must be for an active authority at the given location and must
            // not be marked deleted.
            var userAuthorities = _dbContext.SecurityUserAuthorities
                .Where(p=> p.AC_Authority.IsActive)
                .Where(p => p.SecurityUserCode == userCode)
                .Where(p => p.AC_Authority.LocationCode == locationCode)
                .Where(p => p.IsDeleted == false)
                .Select(s =>
                    new AuthorityModel
                    {
                        AuthorityCode = s.AuthorityCode,
                        Name = s.AC_Authority.Name,
                        Arabic_Name = s.AC_Authority.Arabic_Name,
                        AuthoritySerial = s.AC_Authority.AuthoritySerial,
                        ExternalAuthoritySerial = s.AC_Authority.ExternalAuthoritySerial
                    }).ToList();
            // These codes act as delegators and also as the exclusion list for the delegation
            // lookup below.
            var authorityCodeLst = userAuthorities.Select(p => p.AuthorityCode).ToList();
            var date = DateTime.Now;
            // A delegation counts when its status is Added, its delegator is one of the user's
            // authorities, and its target is not already held directly. Its dates must also cover
            // today, compared without time, with both ends included. For example, a delegation
            // from the 1st to the 10th applies on the 10th.
            var delegateAuthority = _dbContext.AC_AuthorityDelegation.Where(p => p.RowStatusCode == (byte) eRowStatusCode.Added)
                .Where(p => authorityCodeLst.Contains(p.DelegatorAuthorityCode) && !authorityCodeLst.Contains(p.AuthorityCode))
                .Where(p => p.FromDate <= DbFunctions.TruncateTime(date)
                            && p.ToDate >= DbFunctions.TruncateTime(date))
                .Select(p => p.AuthorityCode).ToList();
            // The second query is skipped when no delegation applies.
            if (delegateAuthority.Count > 0)
            {
                // Delegated authorities are looked up by code alone. Each one appears once, even
                // when several delegations point to it.
                var authorities = _dbContext.AC_Authority.Where(p => delegateAuthority.Contains(p.AuthorityCode))
                    .Select(s =>
                   new AuthorityModel
                   {
                       AuthorityCode = s.AuthorityCode,
                       Name = s.Name,
                       Arabic_Name = s.Arabic_Name,
                       AuthoritySerial = s.AuthoritySerial,
                       ExternalAuthoritySerial = s.ExternalAuthoritySerial,
                       IsDelegate = true
                   }).ToList();
                userAuthorities.AddRange(authorities);
            }

            return userAuthorities;
        }

        /// <summary>
        /// Unlike the other list methods, this projection also fills AuthorityKind.
        /// </summary>
        public List<AuthorityModel> GetAuthoritiesByIdz(List<int> srchAuthorities)
        {
            return _dbContext.AC_Authority.Where(p => srchAuthorities.Contains(p.AuthorityCode) && p.IsActive).Select(s =>
            new AuthorityModel
            {
                AuthorityCode = s.AuthorityCode,
                AuthoritySerial = s.AuthoritySerial,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                ExternalAuthoritySerial = s.ExternalAuthoritySerial,
                AuthorityKind = s.AuthorityKind
            }).ToList();
        }
    }
}
