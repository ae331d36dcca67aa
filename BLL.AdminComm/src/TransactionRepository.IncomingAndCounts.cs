/*
 * Lists and counts transactions for the authority codes carried in a TransactionSearch. The two
 * list methods share one incoming-transactions queryable and differ only in whether they
 * materialize it whole or as a sorted page. The private filter helpers take the transaction
 * collection by ref and replace it with a narrowed one, so callers see the filtered result in
 * their own variable. The count methods share a pattern: return zero for an empty authority list,
 * choose a base query from the authority kind, restrict by location and by year or archive status,
 * then count in the database or in memory.
 */
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Models.Dashboard;

namespace BLL.AdminComm
{
    /// <summary>
    /// کلاس ریپازیتوری جهت تراکنش
    /// </summary>
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>
    {
        /// <summary>
        /// دریافت لیست موجودیت های تراکنش وارده
        /// </summary>
        /// <param name="search">مدل جستجو</param>
        /// <param name="timeZoneInfo">اطلاعات ناحیه زمانی</param>
        /// <param name="isForRelated">تعیین برای مرتبطها</param>
        /// <returns>لیست موجودیتهای تراکنش</returns>
        public List<TransactionModel> GetIncomingTransactions(TransactionSearch search, TimeZoneInfo timeZoneInfo, bool isForRelated, int? userAuthorityCode)
        {
            // An empty authority list short-circuits to an empty list without touching the
            // database.
            if (!search.MyAuthoritiesIdz.Any())
                return new List<TransactionModel>();
            // ToList runs the shared queryable, so this list gets exactly the same filtering as
            // the paged variant below.
            return GetIncomingTransactionsQueryable(search, timeZoneInfo, isForRelated, userAuthorityCode).ToList();
        } //End of GetIncomingTransactions

        /// <summary>
        /// دریافت صفحه بندی شده لیست موجودیت های تراکنش وارده
        /// </summary>
        /// <param name="search">مدل جستجو</param>
        /// <param name="timeZoneInfo">اطلاعات ناحیه زمانی</param>
        /// <param name="isForRelated">تعیین برای مرتبطها</param>
        /// <param name="pagingRequest">نگهدارنده اطلاعات صفحه بندی</param>
        /// <param name="userAuthorityCode">کد دستگاه کاربر جاری</param>
        /// <returns> لیست موجودیتهای تراکنش</returns>
        public PagingResult<TransactionModel> GetIncomingTransactionsPaging(TransactionSearch search, TimeZoneInfo timeZoneInfo, bool isForRelated, int? userAuthorityCode, PagingRequest pagingRequest)
        {
            // A missing sort is replaced on the caller's own PagingRequest object (newest
            // TransactionDate first), so the caller's request keeps this sort after the call, even
            // when the result is empty.
            if (pagingRequest.Sort == null)
                pagingRequest.Sort = new[]
                {
                    new SortObject
                    {
                        ColumnName = "TransactionDate",
                        SortDirection = SortDirection.Descending
                    }
                };

            // Checked after the default sort is set, so an empty authority list still returns a
            // default PagingResult rather than running the query.
            if (!search.MyAuthoritiesIdz.Any())
                return new PagingResult<TransactionModel>();

            // ToPagingResult applies the sort and page settings from pagingRequest to the shared
            // queryable.
            return GetIncomingTransactionsQueryable(search, timeZoneInfo, isForRelated, userAuthorityCode)
                .ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// اعمال تایید گذشت زمان از مدت زمان برای تراکنشها
        /// </summary>
        /// <param name="srchIsExceededDuration">ایا برای مدت زمان گذر کرده جستجو پیدا کرده تعیین می شود</param>
        /// <param name="lstTransactionsModel">لیست موجودیتهای تراکنش</param>
        /// <param name="timeZoneInfo">اطلاعات ناحیه زمانی</param>
        private void ApplyIsExceededDurationFilter(int? srchIsExceededDuration, ref IQueryable<TransactionModel> lstTransactionsModel, TimeZoneInfo timeZoneInfo)
        {
            // A null search value means no filtering; the by-ref collection is left unchanged.
            if (srchIsExceededDuration != null)
            {
                // The ACPendingOnOneAuthority setting is read from the config repository on every
                // call and decides whether the reminder clock is judged once per transaction or
                // per assigned authority.
                bool ACPendingOnOneAuthority =
                    Convert.ToBoolean(
                        new Common.ConfigParameterRepository(ConnectionString, LanguageId).GetById(
                            "ACPendingOnOneAuthority").ConfigValue);
                // Executes the incoming query to get its transaction codes, then loads the detail
                // rows with histories, authorities and priority degree for each one.
                var lstTrasactions =
                    GetTransactionNotificationMinDetail(
                        lstTransactionsModel.Select(p => p.TransactionCode).ToList());
                // Current time is expressed in the caller's time zone before it is compared with
                // stored change dates.
                var serverCurrentDate = TimeZoneInfo.ConvertTime(DateTime.UtcNow, timeZoneInfo);
                List<int?> lstTransactionsIdz = new List<int?>();
                foreach (var transaction in lstTrasactions)
                {
                    // Default start of the reminder clock is the most recent history ChangeDate;
                    // First requires every transaction here to have at least one history row.
                    var transactionDate =
                        transaction.TransactionHistories.OrderByDescending(x => x.ChangeDate).First().ChangeDate;
                    double durationTime;
                    double maximumReminderCount;
                    // Duration and maximum reminder count come from the transaction's priority
                    // degree; only durationTime is used below.
                    GetTransactionReminderSettings(transaction.PriorityDegree, out durationTime,
                        out maximumReminderCount);
                    bool isPass = false;
                    // Only CirculatedForAction transactions depend on their assigned authorities;
                    // a circulated transaction with no authorities keeps isPass false, and every
                    // other status is checked against the latest change date directly.
                    if (transaction.TransactionStatusCode == (byte)Enum.TransactionStatus.CirculatedForAction)
                    {
                        if (transaction.TransactionAuthorities.Any())
                        {
                            if (ACPendingOnOneAuthority)
                            {
                                // When the reminder duration counts from sending, the start
                                // becomes the history row with the highest TransactionHistoryCode
                                // instead of the latest ChangeDate.
                                if (transaction.PriorityDegree.CalculationOfReminderDuration == (byte)Enum.CalculationOfReminderDuration.AfterSendingTransaction)
                                {
                                    transactionDate = transaction.TransactionHistories.OrderByDescending(p=>p.TransactionHistoryCode).FirstOrDefault().ChangeDate;
                                }

                                isPass = CheckTransactionRemainingTime(transaction, transactionDate, serverCurrentDate, durationTime);
                            }
                            else
                            {
                                // Per-authority mode: each authority's own last change date
                                // becomes the start, and the loop stops at the first authority
                                // whose duration has passed, so one overdue authority marks the
                                // whole transaction.
                                foreach (var authority in transaction.TransactionAuthorities)
                                {
                                    // The previous transactionDate is handed in with each
                                    // authority, so a value set for one authority carries into the
                                    // next authority's call.
                                    transactionDate = GetLastChangeDateOfTransactionAuthority(transaction, authority.AuthorityCode, transactionDate);
                                    isPass = CheckTransactionRemainingTime(transaction, transactionDate, serverCurrentDate, durationTime);
                                    if (isPass)
                                        break;
                                }
                            }
                        }
                    }
                    else
                        isPass = CheckTransactionRemainingTime(transaction, transactionDate, serverCurrentDate, durationTime);

                    // YesOK keeps only transactions whose duration has passed; any other non-null
                    // value keeps only those still within their duration.
                    if (srchIsExceededDuration == (byte) Enum.YesOrNo.YesOK)
                    {
                        if(isPass)
                            lstTransactionsIdz.Add(transaction.TransactionCode);
                    }
                    else
                    {
                        if (!isPass)
                            lstTransactionsIdz.Add(transaction.TransactionCode);
                    }
                }
                // The collected codes become an extra condition on the original query. Example: if
                // only codes 5 and 9 were collected, every other transaction drops out.
                lstTransactionsModel = lstTransactionsModel.Where(p => lstTransactionsIdz.Contains(p.TransactionCode)).AsQueryable();
            }
        }

        /// <summary>
        /// اعمال فیلتر تعیین دستگاه در گردش
        /// </summary>
        /// <param name="srchPendingOnAuthority">کد دستگاه در گردش</param>
        /// <param name="lstTransactionsModel">لیست موجودیتهای تراکنش</param>
        private void ApplyPendingOnAuthorityFilter(int? srchPendingOnAuthority, ref List<TransactionModel> lstTransactionsModel)
        {
            // This filter applies only when ACPendingOnOneAuthority is on; otherwise the list is
            // returned untouched and srchPendingOnAuthority is ignored.
            bool ACPendingOnOneAuthority = Convert.ToBoolean(new Common.ConfigParameterRepository(ConnectionString, LanguageId).GetById("ACPendingOnOneAuthority").ConfigValue);
            if (ACPendingOnOneAuthority)
            {
                List<int?> lstTransactionsIdz = new List<int?>();
                foreach (var transaction in lstTransactionsModel)
                {
                    // One database query per transaction fetches its history row with the highest
                    // TransactionHistoryCode.
                    var lastHistory =
                        dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transaction.TransactionCode)
                            .OrderByDescending(p => p.TransactionHistoryCode).FirstOrDefault();

                    // A transaction with no history matches only a null search value; otherwise
                    // the last row's AuthorityExportCode must equal the search value. Example:
                    // search value 7 and last export code 7 keeps the transaction.
                    if (lastHistory == null ? srchPendingOnAuthority == null : (lastHistory.AuthorityExportCode == srchPendingOnAuthority))
                        lstTransactionsIdz.Add(transaction.TransactionCode);
                }
                lstTransactionsModel =
                    lstTransactionsModel.Where(p => lstTransactionsIdz.Contains(p.TransactionCode)).ToList();
            }
        } //End of ApplyPendingOnAuthorityFilter

        /// <summary>
        /// اعمال فیلتر دریافت شده تراکنش
        /// </summary>
        /// <param name="srchIsReceived">تعیین دریافت شده بودن</param>
        /// <param name="lstTransactionsModel">لیست موجودیتهای تراکنش</param>
        private void ApplyIsReceivedFilter(int? srchIsReceived, ref IQueryable<TransactionModel> lstTransactionsModel)
        {
            // YesOK keeps rows with IsReceived true; any other value, null included, keeps rows
            // whose IsReceived is false or null.
            lstTransactionsModel = srchIsReceived == (byte) Enum.YesOrNo.YesOK
                ? lstTransactionsModel.Where(p => p.IsReceived == true)
                : lstTransactionsModel.Where(p => p.IsReceived != true);
        } //End of ApplyIsReceivedFilter


        /// <summary>
        /// تعداد تراکنش های صادره
        /// </summary>
        /// <param name="search"> موجودیت جستجو </param>
        /// <returns>تعداد مکاتبات</returns>
        public int GetOutgoingTransactionsCount(TransactionSearch search)
        {
            // Year comes from UTC now. Because && binds tighter than ||, current-year transactions
            // count in any status, while older ones count only if not Archived.
            var year = DateTime.UtcNow.Year;
            return
                dbContext.AC_Transaction.Where(
                        p => p.TransactionDate.Year == year || p.TransactionDate.Year != year && p.TransactionStatusCode != (byte)Enum.TransactionStatus.Archived)
                    .Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode))
                    .Count();
        }


        /// <summary>
        /// تعداد وارده ها
        /// </summary>
        /// <param name="search"> موجودیت جستجو </param>
        /// <returns>تعداد مکاتبات</returns>
        public int GetIncomingTransactionsCount(TransactionSearch search)
        {
            // Returns zero for an empty authority list before any database work, which also
            // guarantees the single-authority lookup below has a code to look up.
            if (!search.MyAuthoritiesIdz.Any())
                return 0;

            var year = DateTime.UtcNow.Year;
            // A missing location becomes 0, so only transactions whose own or linked location is 0
            // are counted.
            var locationCode = search.LocationCode ?? 0;

            // With exactly one authority its AuthorityKind picks the branch; with several
            // authorities the kind is forced to 3, which falls into the final else branch.
            var authorityKind = search.MyAuthoritiesIdz.Count() <= 1 ? dbContext.AC_Authority.FirstOrDefault(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).AuthorityKind : 3;//بخاطر اینکه دستگاه های مستقل همه دستگاه هارو نمایش بدند;

            IQueryable<AC_Transaction> transactions;
            // Kind 1 sees every transaction created by other authorities, except those discarded
            // or cancelled by their creator.
            if (authorityKind == 1)
                transactions = dbContext.AC_Transaction
                    .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator && p.TransactionStatusCode != (byte)Enum.TransactionStatus.CancelledByCreator && !(search.MyAuthoritiesIdz.Contains(p.AuthorityCode)))
                    .AsQueryable();
            else if (authorityKind == 2 && search.SrchACMode == (byte)Enum.ACMode.ZirsaziAgents)
                transactions = dbContext.AC_Transaction
                    .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator && !(search.MyAuthoritiesIdz.Contains(p.AuthorityCode)))
                    .AsQueryable();
            else
            {
                // All other cases see only transactions assigned to one of the user's authorities.
                // The distinct code set stays a subquery, so it is composed into the final count
                // query rather than loaded.
                var transIdz = dbContext.AC_TransactionAuthority
                    .Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode))
                    .Select(p => p.TransactionCode)
                    .Distinct();
                // Assigned transactions count only while circulated for action, archived or
                // solved.
                transactions = dbContext.AC_Transaction
                    .Where(p => transIdz.Contains(p.TransactionCode))
                    .Where(p => p.TransactionStatusCode == (byte)Enum.TransactionStatus.CirculatedForAction || p.TransactionStatusCode == (byte)Enum.TransactionStatus.Archived || p.TransactionStatusCode == (byte)Enum.TransactionStatus.SolvedAndDignified)
                    .AsQueryable();
            }

            // A transaction matches the location through its own LocationCode or any linked
            // location, then the same year and archive rule as the outgoing count applies.
            return transactions
                .Where(p => p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode))
                .Where(p => p.TransactionDate.Year == year || p.TransactionDate.Year != year && p.TransactionStatusCode != (byte)Enum.TransactionStatus.Archived)
                .Count();
        }

        /// <summary>
        /// تعداد تراکنش های صادره در گردش
        /// </summary>
        /// <param name="search"> موجودیت جستجو </param>
        /// <returns>تعداد مکاتبات</returns>
        public int GetPendingOutGoingTransactionsCount(TransactionSearch search)
        {
            if (!search.MyAuthoritiesIdz.Any())
                return 0;

            // A missing location becomes 0, as in the incoming count.
            var locationCode = search.LocationCode ?? 0;

            // Outgoing transactions of the user's authorities that are neither discarded nor
            // archived and that match the location.
            var transactions = dbContext.AC_Transaction
                .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator && search.MyAuthoritiesIdz.Contains(p.AuthorityCode))
                .Where(p => p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode))
                .Where(p =>  p.TransactionStatusCode != (byte)Enum.TransactionStatus.Archived)
                .AsQueryable();
            // Counted in memory, because the check below needs each transaction's last history
            // row.
            int pendingTransactionsCount = 0;
            foreach (var transaction in transactions)
            {
                // One query per transaction for its latest history by ChangeDate, unlike the
                // pending-authority filter, which orders by TransactionHistoryCode.
                var lastHistory = dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transaction.TransactionCode).OrderByDescending(p => p.ChangeDate).FirstOrDefault();
                // Counted only when the last history row was exported to one of the user's own
                // authorities; transactions with no history or no export code are skipped.
                if (lastHistory != null)
                    if (lastHistory.AuthorityExportCode.HasValue && search.MyAuthoritiesIdz.Contains(lastHistory.AuthorityExportCode))
                        pendingTransactionsCount++;
            }
            return pendingTransactionsCount;
        }

        /// <summary>
        /// تعداد تراکنش های در انتظار واکنش
        /// </summary>
        /// <param name="search"> موجودیت جستجو </param>
        /// <returns>تعداد مکاتبات</returns>
        public int GetPendingTransactionsCount(TransactionSearch search)
        {
            if (!search.MyAuthoritiesIdz.Any())
                return 0;

            var year = DateTime.UtcNow.Year;
            var locationCode = search.LocationCode ?? 0;

            // Same kind selection as the incoming count, but First throws
            // InvalidOperationException when the single code has no AC_Authority row.
            var authorityKind = search.MyAuthoritiesIdz.Count() <= 1
                  ? dbContext.AC_Authority.First(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).AuthorityKind
                  : 3;//بخاطر اینکه دستگاه های مستقل همه دستگاه هارو نمایش بدند;

            IQueryable<AC_Transaction> transactions;
            if (authorityKind == 1)
                transactions = dbContext.AC_Transaction
                    .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator &&
                                p.TransactionStatusCode != (byte)Enum.TransactionStatus.CancelledByCreator &&
                                !(search.MyAuthoritiesIdz.Contains(p.AuthorityCode)))
                    .AsQueryable();
            else if (authorityKind == 2 && search.SrchACMode == (byte)Enum.ACMode.ZirsaziAgents)
                transactions = dbContext.AC_Transaction
                    .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator &&
                                !(search.MyAuthoritiesIdz.Contains(p.AuthorityCode)))
                    .AsQueryable();
            else
            {
                var transIdz = dbContext.AC_TransactionAuthority
                    .Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode))
                    .Select(p => p.TransactionCode)
                    .Distinct();
                // Kind 3 and the remaining cases are limited to assigned transactions in the
                // circulated, archived or solved statuses.
                transactions = dbContext.AC_Transaction
                    .Where(p => transIdz.Contains(p.TransactionCode))
                    .Where(p => p.TransactionStatusCode == (byte)Enum.TransactionStatus.CirculatedForAction || p.TransactionStatusCode == (byte)Enum.TransactionStatus.Archived || p.TransactionStatusCode == (byte)Enum.TransactionStatus.SolvedAndDignified)
                    .AsQueryable();
            }

            // Both branches of the year condition require a non-Archived status, so the net effect
            // is to drop archived transactions of any year.
            transactions = transactions
                .Where(p => p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode))
                .Where(p => (p.TransactionDate.Year == year && p.TransactionStatusCode != (byte)Enum.TransactionStatus.Archived)
                        || (p.TransactionDate.Year != year && p.TransactionStatusCode != (byte)Enum.TransactionStatus.Archived));


            // Only the transaction codes are loaded into memory.
            var transactionModels = transactions.Select(p => new TransactionModel()
            {
                TransactionCode = p.TransactionCode
            }).ToList();
            // Only the first authority code, with null mapped to 0, is passed to
            // GetPendingTransaction, so the order of MyAuthoritiesIdz decides which authority's
            // pending set is used.
            var firstAuthorityCode = search.MyAuthoritiesIdz.Select(p => p ?? 0).FirstOrDefault();
            var lstPendingTransaction = dbContext.GetPendingTransaction(firstAuthorityCode).ToList();
            // In-memory intersection: counts base-query codes that also appear in the pending set.
            return transactionModels.Count(p => lstPendingTransaction.Contains(p.TransactionCode));
        }

        /// <summary>
        /// تعداد تراکنش های در گردش يا بایگانی میانی
        /// </summary>
        /// <param name="search"> موجودیت جستجو </param>
        /// <returns>تعداد مکاتبات</returns>
        public int GetPendingTransactionsCountForLayout(TransactionSearch search)
        {
            if (!search.MyAuthoritiesIdz.Any())
                return 0;

            var year = DateTime.UtcNow.Year;
            var locationCode = search.LocationCode ?? 0;

            // Same kind selection as GetPendingTransactionsCount, including First throwing when
            // the code has no authority row.
            var authorityKind = search.MyAuthoritiesIdz.Count() <= 1
                  ? dbContext.AC_Authority.First(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).AuthorityKind
                  : 3;//بخاطر اینکه دستگاه های مستقل همه دستگاه هارو نمایش بدند;

            IQueryable<AC_Transaction> transactions;
            if (authorityKind == 1)
                transactions = dbContext.AC_Transaction
                    .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator &&
                                p.TransactionStatusCode != (byte)Enum.TransactionStatus.CancelledByCreator &&
                                !(search.MyAuthoritiesIdz.Contains(p.AuthorityCode)))
                    .AsQueryable();
            else if (authorityKind == 2 && search.SrchACMode == (byte)Enum.ACMode.ZirsaziAgents)
                transactions = dbContext.AC_Transaction
                    .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator &&
                                !(search.MyAuthoritiesIdz.Contains(p.AuthorityCode)))
                    .AsQueryable();
            else
                transactions = dbContext.AC_Transaction
                    .Where(p => !(search.MyAuthoritiesIdz.Contains(p.AuthorityCode)))
                    .Where(p => p.TransactionStatusCode != (byte)Enum.TransactionStatus.DiscardedByCreator)
                    .AsQueryable();

            // Same location and year rules as the incoming count, so current-year archived
            // transactions are still included here.
            transactions = transactions
                .Where(p => p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode))
                .Where(p => p.TransactionDate.Year == year || p.TransactionDate.Year != year && p.TransactionStatusCode != (byte)Enum.TransactionStatus.Archived);

            // Codes are materialized so PendingAuthorityCode can be called once per transaction.
            List<int> lstTtransactionCode = transactions.Select(p => p.TransactionCode).ToList();

            int tr = 0;
            foreach (var t in lstTtransactionCode)
            {
                // One lookup per transaction; a transaction counts when its pending authority is
                // one of the user's. Example: codes 10 and 11 pending on authorities 4 and 8, with
                // a user holding {4}, gives 1.
                int authorityCode = PendingAuthorityCode(t);
                
                if (search.MyAuthoritiesIdz.Contains(authorityCode))
                {
                    tr++;
                }
            }

            return tr;
        }
    }
}
