/*
 * Manages authority delegation records through an Entity Framework context that it creates from
 * the connection string and disposes together with itself. Reads keep only active rows
 * (RowStatusCode 1) and project them into models, taking names from Arabic_Name or Name according
 * to LanguageId. Add and Edit first call ValidateAuthorityDelegation, which rejects a period that
 * meets or overlaps another active delegation of the same authority. Outcomes are reported through
 * OperationResult, and deletion is a soft delete. Further lookups find who holds an authority on a
 * given date and list delegations whose end date falls within a window around today.
 */
using AutoMapper;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BLL.Base;
using DALTATOArchitectureBase.Paging;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.AdminComm
{
    public class AuthorityDelegationRepository : BaseRepository, IRepository<AuthorityDelegationModel, int>, IDisposable
    {
        #region Private Functions //-----------------------------------------

        /// <summary>
        /// When disposing is false, the context is left alone and only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }

            this.disposed = true;
        } //Dispose
        private bool ValidateAuthorityDelegation(AuthorityDelegationModel model)
        {
            // Excluding the record's own DelegationCode lets Edit save a row without colliding
            // with its stored period. The equality tests make touching ranges count as
            // overlapping: an existing 1–10 period and a new 10–15 period match on ToDate ==
            // FromDate, so the new one is rejected. Only active rows of the same AuthorityCode are
            // compared.
            if (_dbContext.AC_AuthorityDelegation.Where(p => p.DelegationCode != model.DelegationCode && p.AuthorityCode == model.AuthorityCode && p.RowStatusCode == 1).Any(p => p.FromDate == model.FromDate || p.ToDate == model.FromDate || p.ToDate == model.ToDate || p.FromDate == model.ToDate || (p.FromDate < model.FromDate && p.ToDate > model.FromDate) || (p.FromDate < model.ToDate && p.ToDate > model.ToDate) || (p.FromDate >= model.FromDate && p.FromDate <= model.ToDate) || (p.ToDate >= model.FromDate && p.ToDate <= model.ToDate)))
            {
                // -1 marks a validation failure, so Add returns 0 and Edit saves nothing.
                OperationResult = -1;
                return false;
            }

            return true;
        } //ValidateAuthorityDelegation
        #endregion ----------------------------------------------------------

        #region Private Members //-------------------------------------------
        private bool disposed;
        private readonly AdminCommEntities _dbContext;
        #endregion ----------------------------------------------------------

        #region Constructor //-----------------------------------------------

        public AuthorityDelegationRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // The repository owns this context and releases it in Dispose.
            _dbContext = new AdminCommEntities(connectionString);
        }
        #endregion ----------------------------------------------------------

        #region Public Functions //------------------------------------------

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        } //Dispose

        public List<AuthorityDelegationModel> GetAll()
        {
            // The language test runs inside the query, so each row's names come from the column
            // matching LanguageId.
            return _dbContext.AC_AuthorityDelegation.Where(p => p.RowStatusCode == 1).Select(p => new AuthorityDelegationModel()
            {
                DelegationCode = p.DelegationCode,
                AuthorityCode = p.AuthorityCode,
                AuthorityName = LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name,
                DelegatedAuthorityName = LanguageId == Languages.Arabic ? p.AC_AuthorityDelegator.Arabic_Name : p.AC_AuthorityDelegator.Name,
                FromDate = p.FromDate,
                ToDate = p.ToDate,
                CreatorName = LanguageId == Languages.Arabic ? p.CreatorUser.Arabic_Name : p.CreatorUser.Name,
                CreationDate = p.CreationDate
            }).ToList();
        } //GetAll

        #region GetAuthorityDelegation
        public DALTATOArchitectureBase.Paging.PagingResult<AuthorityDelegationModel> GetAll(List<int> authoritiesIdz, PagingRequest pagingRequest, int? SrcAuthority, int? SrcDelegatorAuthority, DateTime? SrcFromDate, DateTime? SrcToDate)
        {
            IQueryable<AC_AuthorityDelegation> aC_AuthorityDelegationQuery = _dbContext.AC_AuthorityDelegation.AsQueryable();

            // A null or empty list applies no authority restriction. Otherwise a row matches when
            // a listed authority is on either side of the delegation.
            if (authoritiesIdz != null && authoritiesIdz.Count != 0)
            {
                aC_AuthorityDelegationQuery = aC_AuthorityDelegationQuery.Where(p => authoritiesIdz.Contains(p.AuthorityCode) || authoritiesIdz.Contains(p.DelegatorAuthorityCode));
            }

            return aC_AuthorityDelegationQuery.Where(p => p.RowStatusCode == 1)
                .WhereIf(SrcAuthority.HasValue, p => p.AuthorityCode == SrcAuthority)
                .WhereIf(SrcDelegatorAuthority.HasValue, p => p.DelegatorAuthorityCode == SrcDelegatorAuthority)
                .Where(p => SrcFromDate == null || DbFunctions.TruncateTime(p.FromDate) >= SrcFromDate)
                .Where(p => SrcToDate == null || DbFunctions.TruncateTime(p.ToDate) <= SrcToDate)
                .Select(p => new AuthorityDelegationModel()
                {
                    DelegationCode = p.DelegationCode,
                    AuthorityCode = p.AuthorityCode,
                    AuthorityName = LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name,
                    DelegatedAuthorityName = LanguageId == Languages.Arabic ? p.AC_AuthorityDelegator.Arabic_Name : p.AC_AuthorityDelegator.Name,
                    FromDate = p.FromDate,
                    ToDate = p.ToDate,
                    CreatorName = LanguageId == Languages.Arabic ? p.CreatorUser.Arabic_Name : p.CreatorUser.Name,
                    CreationDate = p.CreationDate
                }).ToPagingResult(pagingRequest);
        }
        #endregion

        public AuthorityDelegationModel GetById(int id)
        {
            // Single throws when no row has this id. It does not check RowStatusCode, so
            // soft-deleted rows are returned too.
            return Mapper.Map<AC_AuthorityDelegation, AuthorityDelegationModel>(_dbContext.AC_AuthorityDelegation.Single(p => p.DelegationCode == id));
        } //GetById

        public int Add(AuthorityDelegationModel model)
        {
            if (ValidateAuthorityDelegation(model))
            {
                AC_AuthorityDelegation acAuthorityDelegation = Mapper.Map<AuthorityDelegationModel, AC_AuthorityDelegation>(model);
                _dbContext.AC_AuthorityDelegation.Add(acAuthorityDelegation);
                // OperationResult receives the row count from SaveChanges. DelegationCode is read
                // only after the save, so any key assigned on save is included.
                OperationResult = _dbContext.SaveChanges();
                return acAuthorityDelegation.DelegationCode;
            }
            return 0;

        } //Add

        public void Edit(AuthorityDelegationModel model)
        {
            if (ValidateAuthorityDelegation(model))
            {
                AC_AuthorityDelegation acAuthorityDelegation = _dbContext.AC_AuthorityDelegation.Single(p => p.DelegationCode == model.DelegationCode);
                // SetValues copies the model's same-named properties onto the tracked entity, so
                // only changed columns become modified.
                _dbContext.Entry(acAuthorityDelegation).CurrentValues.SetValues(model);
                OperationResult = _dbContext.SaveChanges();
                // SaveChanges returns 0 when nothing changed. Mapping that to 1 lets an unchanged
                // save report success, kept distinct from the -1 validation failure.
                if (OperationResult == 0)
                    OperationResult = 1;
            }
        } //Edit

        public void Delete(int id)
        {
            // Removal needs the overload that records who deleted the row and when.
            throw new NotSupportedException();
        } //Delete

        public void Delete(int id, int userCode, DateTime modificationDate, string modificationDateHijri)
        {
            AC_AuthorityDelegation acAuthorityDelegation = _dbContext.AC_AuthorityDelegation.Single(p => p.DelegationCode == id);
            // The row is kept and marked with status 2, which every read here filters out.
            acAuthorityDelegation.RowStatusCode = 2;
            acAuthorityDelegation.ModifiedBy = userCode;
            acAuthorityDelegation.ModificationDate = modificationDate;
            acAuthorityDelegation.ModificationDateHijri = modificationDateHijri;
            // Marking the whole entity Modified writes all of its columns, not only the four set
            // above.
            _dbContext.Entry(acAuthorityDelegation).State = EntityState.Modified;
            OperationResult = _dbContext.SaveChanges();
        } //Delete

        public int? GetDelegatedAuthority(int authorityCode, DateTime transactionDate)
        {
            // Returns the DelegatorAuthorityCode of the first active delegation of authorityCode
            // whose period contains the transaction's date, or null when none does. For example, a
            // 1–10 March delegation covers a transaction on 10 March at 16:00, because the time is
            // truncated away. Add and Edit reject overlapping periods, so usually one row at most
            // qualifies.
            return _dbContext.AC_AuthorityDelegation.Where(p => p.RowStatusCode == 1).Where(p => p.AuthorityCode == authorityCode).Where(p => p.FromDate <= DbFunctions.TruncateTime(transactionDate) && p.ToDate >= DbFunctions.TruncateTime(transactionDate)).FirstOrDefault()?.DelegatorAuthorityCode;
        }
        public List<int> GetAuthorityDelegatedLst(int authorityCode)
        {
            // Unlike GetDelegatedAuthority, this searches from the delegator side and uses today's
            // date.
            DateTime expectDate = DateTime.Now.Date;
            // The result lists the AuthorityCode of every active delegation made by authorityCode
            // that covers today. It is empty when there are none.
            return _dbContext.AC_AuthorityDelegation.Where(p => p.RowStatusCode == 1).Where(p => p.DelegatorAuthorityCode == authorityCode).Where(p => p.FromDate <= DbFunctions.TruncateTime(expectDate) && p.ToDate >= DbFunctions.TruncateTime(expectDate)).Select(p => p.AuthorityCode).ToList();
        }

        #region AuthoritesDelegation
        public List<AuthorityDelegationModel> GetAuthorityDelegation(int ShowExpiryBeforDays)
        {
            // The window reaches ShowExpiryBeforDays days on either side of now. With 7 on 10
            // March, rows whose ToDate falls from 3 to 17 March inclusive are returned. A negative
            // value reverses the bounds, so nothing matches.
            DateTime expectToDate = DateTime.Now.AddDays(ShowExpiryBeforDays);
            DateTime expectFromDate = DateTime.Now.AddDays(-(ShowExpiryBeforDays));
            return _dbContext.AC_AuthorityDelegation.Where(p => p.RowStatusCode == 1)
                .Where(p => DbFunctions.TruncateTime(p.ToDate) >= DbFunctions.TruncateTime(expectFromDate))
                .Where(p => DbFunctions.TruncateTime(p.ToDate) <= DbFunctions.TruncateTime(expectToDate))
                .Select(p => new AuthorityDelegationModel()
                {
                    DelegationCode = p.DelegationCode,
                    AuthorityCode = p.AuthorityCode,
                    AuthorityName = p.AC_Authority.AuthoritySerial + "-" + (LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name),
                    DelegatedAuthorityName = p.AC_AuthorityDelegator.AuthoritySerial + "-" + (LanguageId == Languages.Arabic ? p.AC_AuthorityDelegator.Arabic_Name : p.AC_AuthorityDelegator.Name),
                    FromDate = p.FromDate,
                    ToDate = p.ToDate,
                    CreatorName = LanguageId == Languages.Arabic ? p.CreatorUser.Arabic_Name : p.CreatorUser.Name,
                    CreationDate = p.CreationDate
                }).ToList();
        } //GetAuthorityDelegation

        #endregion

        #endregion ----------------------------------------------------------
    }
}
