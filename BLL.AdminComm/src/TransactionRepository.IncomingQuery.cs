/*
 * Builds the deferred query behind the incoming-transactions list for the searching user's
 * authorities. An authority kind is first resolved from the search's authority list, or from the
 * given user authority, and it picks the base AC_Transaction set: kind 1 excludes statuses 1 and
 * 2, kind 2 in mode 26 excludes status 1, and any other case keeps only approved or closed
 * transactions linked to the authorities directly or through image links. Search filters then
 * narrow that set, and each row is projected into a TransactionModel with localized names and
 * per-user flags. Optional filters from the other partial methods are layered on last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using BLL.Base;
using BLL.Common;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>
    {
        #region Methods

        #region IncomingTransactions

        /// <summary>
        /// When isForRelated is true, authority scoping, the location filter and the current-year
        /// rule are skipped, and Draft and OpenSave statuses are dropped instead. userAuthorityCode
        /// overrides the authority kind and feeds the enquiry, membership and revoke flags in the
        /// projection.
        /// </summary>
        private IQueryable<TransactionModel> GetIncomingTransactionsQueryable(TransactionSearch search,
            TimeZoneInfo timeZoneInfo, bool isForRelated, int? userAuthorityCode)
        {
            // Taken from UTC and used after projection: a transaction dated in an earlier year
            // stays in the list only if its status is not ApprovedToEntity.
            var year = DateTime.UtcNow.Year;

            // A null location becomes 0, so the location filter and the LocationInTransaction flag
            // then compare against location 0.
            var locationCode = search.LocationCode.GetValueOrDefault();
            // Any nonzero value means external; this value is only applied when SrchIsExternal is
            // not null.
            var isExternal = Convert.ToBoolean(search.SrchIsExternal ?? 0);
            // With zero or one authority id, the kind is read from the matching authority row, and
            // First throws when no row matches, which includes an empty list. With two or more ids
            // the kind is 3, which falls through to the linked-transactions branch.
            var authorityKind = search.MyAuthoritiesIdz.Count() <= 1 ? dbContext.AC_Authority.First(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).AuthorityKind : 3;

            // A specific user authority wins over the kind derived from the list; First throws if
            // the code has no authority row.
            if (userAuthorityCode != null)
                authorityKind = dbContext.AC_Authority.First(p => p.AuthorityCode == userAuthorityCode).AuthorityKind;

            // Only the linked-transactions branch fills this list, so in the other two branches
            // ImageTransaction is always false and the IsImageTransaction filter matches nothing.
            List<int> imageTransactionCodes = new List<int>();
            IQueryable<AC_Transaction> transactions;
            // Kind 1 is labelled manager and kind 2 observer; an observer outside mode 26 gets the
            // same linked-only view as other kinds.
            if (authorityKind == 1)
            {
                // Manager
                transactions = dbContext.AC_Transaction
                                        .Where(p => p.TransactionStatusCode != 1 && p.TransactionStatusCode != 2)
                                        .WhereIf(!isForRelated, p => !search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).AsQueryable();
            }
            else if (authorityKind == 2 && search.SrchACMode == 26)
            {
                // Observer

                transactions = dbContext.AC_Transaction.Where(p => p.TransactionStatusCode != 1)
                                        .WhereIf(!isForRelated, p => !search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).AsQueryable();
            }
            else
            {
                // Materialized so it can be combined in memory and sent back as an IN list; with
                // isForRelated the authority condition is skipped and links from every authority
                // are taken.
                List<int> transIdz = dbContext.AC_TransactionAuthority.WhereIf(!isForRelated, p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).Select(p => p.TransactionCode).Distinct().ToList();
                // These codes are also kept for the projection's ImageTransaction flag. Codes
                // found in both lists appear twice, which does not change the Contains check.
                imageTransactionCodes = dbContext.AC_TransactionAuthorityImage.WhereIf(!isForRelated, p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).Select(p => p.TransactionCode).Distinct().ToList();
                transIdz.AddRange(imageTransactionCodes);

                // Linked transactions are shown only once they are approved to public, approved to
                // entity or closed.
                transactions = dbContext.AC_Transaction.Where(p => transIdz.Contains(p.TransactionCode))
                                              .Where(p => (p.TransactionStatusCode == (int)TransactionTransactionStatus.ApprovedToPublic || p.TransactionStatusCode == (int)TransactionTransactionStatus.ApprovedToEntity
                                                                || p.TransactionStatusCode == (int)TransactionTransactionStatus.Closed));

            }

            // Each search criterion is skipped when null or empty. Date bounds compare truncated
            // dates, so the to-date includes that whole day. In the projection, a subject over 100
            // characters keeps its first 100 plus " ...". Status names gain a suffix when any
            // reply has FollowReply status. IsReceived takes the most recent history entry
            // exported by one of the user's authorities, or true when there is none.
            // CanRevokeTransaction holds for observers in mode 26, or when the newest reply came
            // from the user's authority and the search allows exporting.
            var query = transactions
                                               .Include(p => p.AC_TransactionEnquiry)
                                               .WhereIf(!isForRelated, p => p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode))
                                               .Where(p => (search.SrchTransactionSerial == null || p.TransactionSerial == search.SrchTransactionSerial))
                                               .Where(p => (String.IsNullOrEmpty(search.SrchSubject) || p.Subject.Contains(search.SrchSubject)))
                                               .Where(p => (search.SrchTransactionDate == null || DbFunctions.TruncateTime(p.TransactionDate) >= search.SrchTransactionDate))
                                               .Where(p => (search.SrchToTransactionDate == null || DbFunctions.TruncateTime(p.TransactionDate) <= search.SrchToTransactionDate))
                                               .Where(p => (search.SrchPriorityDegreeCode == null || p.PriorityDegreeCode == search.SrchPriorityDegreeCode))
                                               .Where(p => (search.SrchTransactionStatusCode == null || p.TransactionStatusCode == search.SrchTransactionStatusCode))
                                               .Where(p => (search.SrchIsExternal == null || p.IsExternal == isExternal))
                                               .Where(p => (search.SrchAuthorityCode == null || p.AuthorityCode == search.SrchAuthorityCode))
                                               .Where(p => (search.SrchTransactionCategoryCode == null || p.TransactionCategoryCode == search.SrchTransactionCategoryCode))
                                               .Select(p => new TransactionModel
                                               {
                                                   TransactionCode = p.TransactionCode,
                                                   TransactionSerial = p.TransactionSerial,
                                                   TransactionYear = p.TransactionYear,
                                                   AuthoritySerial = p.AuthoritySerial,
                                                   TransactionDate = p.TransactionDate,
                                                   AuthorityName = LanguageId == Languages.Arabic ? p.AC_AuthorityRelease.Arabic_Name :
                                                       p.AC_AuthorityRelease.Name,
                                                   TransactionCategoryName = LanguageId == Languages.Arabic ? p.AC_TransactionCategory.Arabic_Name :
                                                       p.AC_TransactionCategory.Name,
                                                   Subject = p.Subject.Length > 100 ? (p.Subject.Substring(0, 100) + " ...") : p.Subject,
                                                   PriorityDegreeName = LanguageId == Languages.Arabic ? p.AC_PriorityDegree.Arabic_Name :
                                                       p.AC_PriorityDegree.Name,
                                                   TransactionStatusCode = p.TransactionStatusCode,
                                                   TransactionStatusName = LanguageId == Languages.Arabic ? p.AC_TransactionStatus.Arabic_Name
                                                                            + (p.AC_TransactionReplies.OrderByDescending(o => o.TransactionReplyCode).Any(f => f.TransactionCode == p.TransactionCode && f.ReplyStatusCode == (int)ReplyStatusType.FollowReply) == true ? " -  مطلوب تعديل الرد" : string.Empty)
                                                                          : p.AC_TransactionStatus.Name
                                                                            + (p.AC_TransactionReplies.OrderByDescending(o => o.TransactionReplyCode).Any(f => f.TransactionCode == p.TransactionCode && f.ReplyStatusCode == (int)ReplyStatusType.FollowReply) == true ? " - Updating Reply  Requested " : string.Empty),
                                                   StatusColor = p.AC_TransactionStatus.StatusColor,
                                                   CreatedBy = p.CreatedBy,
                                                   LocationCode = p.LocationCode,
                                                   IsExternal = p.IsExternal,
                                                   PriorityDegree = new PriorityDegreeModel()
                                                   {
                                                       DegreeColor = p.AC_PriorityDegree.DegreeColor
                                                   },
                                                   IsReceived = p.AC_TransactionHistories.Any(a => search.MyAuthoritiesIdz.Contains(a.AuthorityExportCode)) ?
                                                                 p.AC_TransactionHistories.Where(a => search.MyAuthoritiesIdz.Contains(a.AuthorityExportCode)).OrderByDescending(o => o.ChangeDate).Select(s => s.IsRecieved).FirstOrDefault() : true,
                                                   LocationInTransaction = p.LocationCode == locationCode ||
                                                                           p.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode),
                                                   IsTransactionHasMultiLocation = p.AC_TransactionLocations.Any(),
                                                   HaveReplies = p.AC_TransactionReplies.Any(),
                                                   ImageTransaction = imageTransactionCodes.Contains(p.TransactionCode),
                                                   IsHaveOpenEnquiry = p.AC_TransactionEnquiry.Any(x => x.AuthorityCode == userAuthorityCode && x.Status == (int)Enquiry_Status.Pending),
                                                   UserAuthorityInTransaction = p.AC_TransactionAuthorities.Any(x => x.AuthorityCode == userAuthorityCode)
                                                   || p.AuthorityCode == userAuthorityCode
                                                   || authorityKind == 2,
                                                   CanRevokeTransaction = (authorityKind == 2 && search.SrchACMode == 26) || (p.AC_TransactionReplies.Any() && p.AC_TransactionReplies.OrderByDescending(o => o.CreationDate).FirstOrDefault().AuthorityCode == userAuthorityCode && search.CanExportTransaction == true)
                                               }).AsQueryable().OrderBy(p => p.TransactionSerial).ThenByDescending(p => p.TransactionDate)
                                               .WhereIf(!isForRelated, p => p.TransactionDate.Year == year || (p.TransactionDate.Year != year && p.TransactionStatusCode != (int)TransactionTransactionStatus.ApprovedToEntity))
                                               .WhereIf(isForRelated, p => p.TransactionStatusCode != (int)TransactionTransactionStatus.Draft)
                                               .WhereIf(isForRelated, p => p.TransactionStatusCode != (int)TransactionTransactionStatus.OpenSave)
                                               .WhereIf(search.IsImageTransaction, p => imageTransactionCodes.Contains((int)p.TransactionCode));

            // Passed by ref so the helper can replace the query with a narrowed one.
            if (search.SrchIsReceived != null)
                ApplyIsReceivedFilter(search.SrchIsReceived, ref query);
            // Applied after sorting and projection, so it filters on the model's TransactionCode
            // and status.
            if (search.SrchPendingOnAuthority != null)
            {
                // The pending codes come from a database function for the chosen authority and are
                // loaded into memory so they can be used in Contains.
                var lstPendingTransaction = dbContext.GetPendingTransaction(search.SrchPendingOnAuthority).ToList();
                // ApprovedToEntity transactions count as no longer pending and are removed even if
                // the function returns them.
                query = query.Where(p => lstPendingTransaction.Contains(p.TransactionCode) && p.TransactionStatusCode != (int)TransactionTransactionStatus.ApprovedToEntity).AsQueryable();
            }
            if (search.SrchIsExceededDuration != null)
            {
                // The time zone passed into this method is used only by this duration filter.
                ApplyIsExceededDurationFilter(search.SrchIsExceededDuration, ref query, timeZoneInfo);
            }

            // Still unexecuted apart from the authority and code lookups above, so the caller can
            // page or count it in the database.
            return query;
        }
        #endregion IncomingTransactions

        #endregion Methods

    }
}
