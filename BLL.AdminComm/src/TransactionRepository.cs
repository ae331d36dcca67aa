/*
 * Reads transactions from the AdminComm entity context and turns them into TransactionModel
 * objects. Single-row and full-table reads map whole entities with AutoMapper, while the outgoing
 * search projects straight into TransactionModel inside the query. That search chains optional
 * filters, where a null or default search value switches its condition off, then narrows the
 * result with helper filters and a pending-transaction list before paging.
 * GetNextTransactionSerial derives the next serial from the current maximum. Every method reads
 * through the shared dbContext field.
 */
#region NameSpaces

using AutoMapper;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using BLL.Base;

#endregion NameSpaces

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>, IDisposable
    {
        #region Fields

        private bool disposed;
        /// <summary>
        /// Context shared by every query in this class; readonly, so the reference cannot be
        /// replaced once set.
        /// </summary>
        private readonly AdminCommEntities dbContext;

        #endregion Fields

        /// <summary>
        /// Eagerly loads four related sets so the mapped model carries them. Single throws when no
        /// row, or more than one row, has the code.
        /// </summary>
        public TransactionModel GetById(int id)
        {
            return Mapper.Map<AC_Transaction, TransactionModel>(
                            dbContext.AC_Transaction
                            .Include(p => p.AC_AuthorityRelease)
                            .Include(p => p.AC_TransactionAuthorities)
                            .Include(p => p.AC_TransactionFiles)
                            .Include(p => p.AC_TransactionHistories)
                            .Single(p => p.TransactionCode == id));
        }

        /// <summary>
        /// Same lookup as GetById but without the includes, so it runs a lighter query. Single
        /// still throws when the code is absent.
        /// </summary>
        public TransactionModel GetTransactionById(int id)
        {
            return Mapper.Map<AC_Transaction, TransactionModel>(
                            dbContext.AC_Transaction
                            .Single(p => p.TransactionCode == id));
        }

        public int GetNextTransactionSerial(byte locationCode, byte? year, bool isExternal)
        {
            IQueryable<AC_Transaction> query = dbContext.AC_Transaction
            .Where(p => p.LocationCode == locationCode)
            .Where(p => p.IsExternal == isExternal)
            .Where(p => p.TransactionYear ==  year );
            // DefaultIfEmpty(0) makes Max return 0 when no serial exists, so the first serial for
            // a location, external flag and year is 1. With existing serials 3 and 7 the result is
            // 8.
            int? maxSerial = query
            .Where(p => p.TransactionSerial != null)
            .Select(x => x.TransactionSerial)
            .DefaultIfEmpty(0)
            .Max();
            return maxSerial.GetValueOrDefault() + 1;
        }

        public PagingResult<TransactionModel> GetOutgoingTransactions(TransactionSearch search, TimeZoneInfo timeZoneInfo, PagingRequest pagingRequest)
        {
            // An empty authority list returns an empty page without touching the database.
            if (!search.MyAuthoritiesIdz.Any())
            {
                return new PagingResult<TransactionModel>();
            }
            // Convert.ToBoolean turns a null int? into false and any non-zero value into true. It
            // is only used when SrchIsExternal is set.
            bool isExternal = Convert.ToBoolean(search.SrchIsExternal);
            // Uses the UTC year. The final Where keeps every current-year transaction, but from
            // earlier years only those whose status code is not 5.
            int year = DateTime.UtcNow.Year;
            // Each Where uses the form "search value empty || condition", so unset criteria add no
            // restriction. TruncateTime compares dates only, so a row on the To date at any time
            // still matches. Subjects longer than 100 characters are cut and get " ..." appended.
            // IsReceived takes the newest history entry, by ChangeDate, exported by one of the
            // user's authorities. CanDelete becomes false once any history row is received, or in
            // OutMail mode.
            IQueryable<TransactionModel> query =
            dbContext.AC_Transaction
            .Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode))
            .Where(p => search.SrchTransactionSerial == null || p.TransactionSerial == search.SrchTransactionSerial)
            .Where(p => string.IsNullOrEmpty(search.SrchSubject) || p.Subject.Contains(search.SrchSubject))
            .Where(p => search.SrchTransactionDate == null || System.Data.Entity.DbFunctions.TruncateTime(p.TransactionDate) >= search.SrchTransactionDate)
            .Where(p => search.SrchToTransactionDate == null || System.Data.Entity.DbFunctions.TruncateTime(p.TransactionDate) <= search.SrchToTransactionDate)
            .Where(p => search.SrchPriorityDegreeCode == default(int?) || p.PriorityDegreeCode == search.SrchPriorityDegreeCode)
            .Where(p => search.SrchTransactionStatusCode == default(int?) || p.TransactionStatusCode == search.SrchTransactionStatusCode)
            .Where(p => search.SrchTransactionCategoryCode == default(int?) || p.TransactionCategoryCode == search.SrchTransactionCategoryCode)
            .Where(p => search.SrchIsExternal == default(int?) || p.IsExternal == isExternal)
            .Where(p => search.SrchExportAuthorityCode == default(int?) || p.AC_TransactionAuthorities.Select(s => s.AuthorityCode).Contains(search.SrchExportAuthorityCode.Value))
            .Where(p => p.TransactionDate.Year == year || (p.TransactionDate.Year != year && p.TransactionStatusCode != 5))
             .Select(p => new TransactionModel()
             {
                 TransactionCode = p.TransactionCode,
                 TransactionSerial = p.TransactionSerial,
                 TransactionYear = p.TransactionYear,
                 AuthoritySerial = p.AuthoritySerial,
                 TransactionDate = p.TransactionDate,
                 AuthorityName = LanguageId == Languages.Arabic ? p.AC_AuthorityRelease.Arabic_Name : p.AC_AuthorityRelease.Name,
                 TransactionCategoryName = LanguageId == Languages.Arabic ? p.AC_TransactionCategory.Arabic_Name : p.AC_TransactionCategory.Name,
                 Subject = p.Subject.Length > 100 ? p.Subject.Substring(0, 100) + " ..." : p.Subject,
                 PriorityDegreeName = LanguageId == Languages.Arabic ? p.AC_PriorityDegree.Arabic_Name : p.AC_PriorityDegree.Name,
                 TransactionStatusCode = p.TransactionStatusCode,
                 TransactionStatusName = LanguageId == Languages.Arabic ? p.AC_TransactionStatus.Arabic_Name + (p.AC_TransactionReplies.OrderByDescending(o => o.TransactionReplyCode).Any(f => f.TransactionCode == p.TransactionCode && f.ReplyStatusCode == (int)ReplyStatusType.FollowReply) == true ? " -  مطلوب تعديل الرد" : string.Empty) : p.AC_TransactionStatus.Name + (p.AC_TransactionReplies.OrderByDescending(o => o.TransactionReplyCode).Any(f => f.TransactionCode == p.TransactionCode && f.ReplyStatusCode == (int)ReplyStatusType.FollowReply) == true ? " - Updating Reply  Requested " : string.Empty),
                 StatusColor = p.AC_TransactionStatus.StatusColor,
                 CreatedBy = p.CreatedBy,
                 LocationCode = p.LocationCode,
                 IsExternal = p.IsExternal,
                 PriorityDegree = new PriorityDegreeModel() { DegreeColor = p.AC_PriorityDegree.DegreeColor },
                 IsReceived = p.AC_TransactionHistories.Any(a => search.MyAuthoritiesIdz.Contains(a.AuthorityExportCode)) ? p.AC_TransactionHistories.Where(a => search.MyAuthoritiesIdz.Contains(a.AuthorityExportCode)).OrderByDescending(o => o.ChangeDate).Select(s => s.IsRecieved).FirstOrDefault() : false,
                 HaveReplies = p.AC_TransactionReplies.Any(),
                 CanDelete = !p.AC_TransactionHistories.Any(c => c.IsRecieved == true) && search.SrchACMode != (int)ACSearchMode.OutMail
             })
            .OrderBy(p => p.TransactionSerial)
            .ThenByDescending(p => p.TransactionDate)
            .AsQueryable();
            // These later filters run on the projected TransactionModel query, not on the entity
            // set.
            if (search.SrchIsReceived.HasValue)
            {
                ApplyIsReceivedFilter(search.SrchIsReceived, ref query);
            }
            if (search.SrchPendingOnAuthority.HasValue)
            {
                // Materialising the pending codes first lets the next Contains be sent to the
                // database as a fixed list of values.
                var lstPendingTransaction = dbContext.GetPendingTransaction(search.SrchPendingOnAuthority).ToList();
                query = query.Where(p => lstPendingTransaction.Contains(p.TransactionCode)).AsQueryable();
            }
            if (search.SrchIsExceededDuration.HasValue)
            {
                ApplyIsExceededDurationFilter(search.SrchIsExceededDuration, ref query, timeZoneInfo);
            }
            // Fills in a TransactionDate-descending sort when the caller gave none. This changes
            // the caller's pagingRequest object in place.
            if (pagingRequest.Sort == null)
            {
                pagingRequest.Sort = new[] { new SortObject { ColumnName = "TransactionDate", SortDirection = SortDirection.Descending } };
            }
            return query.ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Loads the whole table into memory before mapping, with no filter or paging.
        /// </summary>
        public List<TransactionModel> GetAll()
        {
            return Mapper.Map<List<AC_Transaction>, List<TransactionModel>>(dbContext.AC_Transaction.ToList());
        }
    }
}
