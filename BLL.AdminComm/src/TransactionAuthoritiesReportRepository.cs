/*
 * Builds authority statistics reports over transactions. One report gives per-authority incoming
 * and outgoing counts over a date range, each split into pending and finished. Others give monthly
 * counts for a year or for a chosen set of three or six months, chart series that total those
 * counts, and a filtered transaction tracking list. Each statistics method loads the transactions
 * once through GetTransactionsStatistics and the authorities once through GetSearchAuthorities,
 * then counts in memory per authority. The chart methods take the rows the monthly or quarterly
 * methods return and add up each month column across all authorities. One AdminCommEntities
 * context per instance serves every query and is released by Dispose.
 */
namespace BLL.AdminComm
{
    #region Using

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using Base;
    using DAL.AdminComm;
    using Models.AdminComm;
    using Models.Base;

    #endregion Using
    /// <summary>
    /// Holds its own AdminCommEntities context, built from the same connection string given to the
    /// base repository, so callers should dispose an instance when they are done with it.
    /// </summary>
    public class TransactionAuthoritiesReportRepository : BaseRepository, IDisposable
    {
        #region Vars

        /// <summary>
        /// Set once Dispose(bool) has run, so that later calls do not dispose the context a second
        /// time.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Shared by every query in this class; all the report methods run against this one
        /// context.
        /// </summary>
        private readonly AdminCommEntities _dbContext;

        #endregion

        #region Methods

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="TransactionAuthoritiesReportRepository" /> class.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="language"></param>
        public TransactionAuthoritiesReportRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // The context is built straight from the raw connection string, apart from whatever
            // the base class keeps.
            _dbContext = new AdminCommEntities(connectionString);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose pattern: the managed context is disposed only when disposing is true. A call
        /// with false releases nothing but still marks the instance as disposed.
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
            // Set outside both checks, so any call at all makes every later call a no-op.
            _disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose, the runtime is told not to run finalization for this
            // object.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Gets the Transaction Statuistic.
        /// </summary>
        /// <param name="dtFromDate"></param>
        /// <param name="dtToDate"></param>
        /// <param name="locCodes"></param>
        /// <returns></returns>
        private List<TransactionModel> GetTransactionsStatistics(DateTime? dtFromDate, DateTime? dtToDate, List<int> locCodes)
        {
            // Only the year of the start date is used here, and dtFromDate.Value assumes a value
            // is always passed. There is no lower date bound beyond this year rule: a transaction
            // from an earlier year stays in unless it is Replied. For a 2023 start, a 2022
            // transaction that is not yet replied is kept, and a replied one is dropped.
            var year = dtFromDate.Value.Year;
            // Draft transactions are excluded, and the end bound compares dates only, so the whole
            // of dtToDate counts. A transaction matches the locations if its own LocationCode or
            // any of its extra locations is in locCodes. Authority names come in Arabic or the
            // default language according to LanguageId. ToList runs the whole query once, so every
            // later filter in the callers works on this in-memory list.
            var query = _dbContext.AC_Transaction.Where(p => p.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Draft &&
            DbFunctions.TruncateTime(p.TransactionDate) <= DbFunctions.TruncateTime(dtToDate))
                .Where(p => locCodes.Contains(p.LocationCode) || p.AC_TransactionLocations.Any(s => locCodes.Contains(s.LocationCode)))
                .Where(p => p.TransactionDate.Year == year || (p.TransactionDate.Year != year && p.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Replied)).Select(p => new TransactionModel()
                {
                    TransactionStatusCode = p.TransactionStatusCode,
                    TransactionCode = p.TransactionCode,
                    TransactionDate = p.TransactionDate,
                    IsExternal = p.IsExternal,
                    AuthorityCode = p.AuthorityCode,
                    LocationCode = p.LocationCode,
                    AuthoritySerial = p.AuthoritySerial,
                    TransactionYear = p.TransactionYear,
                    TransactionSerial = p.TransactionSerial,
                    TransactionAuthorities = p.AC_TransactionAuthorities.Select(x => new TransactionAuthorityModel
                    {
                        AuthorityCode = x.AuthorityCode,
                        AuthorityName = LanguageId == Languages.Arabic ? x.AC_Authority.Arabic_Name : x.AC_Authority.Name
                    }).ToList(),
                    TransactionLocations = p.AC_TransactionLocations.Select(x => x.LocationCode).ToList(),
                    TransactionHistories = p.AC_TransactionHistories.Select(x => new TransactionHistoryModel
                    {
                        AuthorityReleaseCode = x.AuthorityReleaseCode,
                        ChangeDate = x.ChangeDate,
                        AuthorityExportCode = x.AuthorityExportCode,
                        TransactionHistoryCode = x.TransactionHistoryCode
                    }).ToList()
                }).ToList();
            // Returns the materialized list; the monthly methods narrow it further by month, while
            // GetTransactionsStaticsReport counts it as it stands.
            return query;
        }

        /// <summary>
        /// Gets the search Authorities.
        /// </summary>
        /// <param name="srchAuthorityCodes"></param>
        /// <param name="srchUserLocations"></param>
        /// <returns></returns>
        private List<AuthorityModel> GetSearchAuthorities(List<int> srchAuthorityCodes, List<int> srchUserLocations)
        {
            // Gives the active authorities whose location is in srchUserLocations; an authority
            // whose LocationCode is null never matches the cast comparison.
            List<AuthorityModel> authorities;
            // A null or empty code list means no restriction by authority, so every active
            // authority in the user's locations is returned.
            if (srchAuthorityCodes == null || !srchAuthorityCodes.Any())
            {
                authorities = _dbContext.AC_Authority.Where(p => p.IsActive && srchUserLocations.Contains((int)p.LocationCode)).Select(s => new AuthorityModel
                {
                    AuthorityCode = s.AuthorityCode,
                    AuthoritySerial = s.AuthoritySerial,
                    ShortName = s.ShortName,
                    AuthorityKind = s.AuthorityKind,
                    LocationCode = s.LocationCode,
                    Name = LanguageId == Languages.Arabic ? s.Arabic_Name : s.Name
                }).ToList();
            }
            else
            {
                // With codes given, all three filters apply: the authority must be active, sit in
                // one of the locations and have one of the listed codes. Codes outside the user's
                // locations are therefore silently ignored.
                authorities = _dbContext.AC_Authority.Where(p => p.IsActive).Where(p => srchUserLocations.Contains((int)p.LocationCode))
                    .Where(p => srchAuthorityCodes.Contains(p.AuthorityCode)).Select(s => new AuthorityModel
                    {
                        AuthorityCode = s.AuthorityCode,
                        AuthoritySerial = s.AuthoritySerial,
                        ShortName = s.ShortName,
                        AuthorityKind = s.AuthorityKind,
                        LocationCode = s.LocationCode,
                        Name = LanguageId == Languages.Arabic ? s.Arabic_Name : s.Name
                    }).ToList();
            }
            return authorities;
        }

        /// <summary>
        /// Gets the Transaction Authorities Statuistics Report.
        /// </summary>
        /// <param name="srchAuthorityCodes"></param>
        /// <param name="dtFromDate"></param>
        /// <param name="dtToDate"></param>
        /// <param name="srchUserLocations"></param>
        /// <param name="srchACMode"></param>
        /// <returns></returns>
        public List<TransactionAuthoritiesReportModel> GetTransactionsStaticsReport(List<int> srchAuthorityCodes, DateTime dtFromDate, DateTime dtToDate, List<int> srchUserLocations, int srchACMode = 26)
        {
            // Gets one row per authority that has at least one incoming transaction, with incoming
            // and outgoing counts each split into pending and finished, plus a finished percentage
            // and an average per month.
            var viewModel = new List<TransactionAuthoritiesReportModel>();
            // The DateTime arguments convert implicitly to the nullable parameters of
            // GetTransactionsStatistics.
            var transactions = GetTransactionsStatistics(dtFromDate, dtToDate, srchUserLocations);
            // The authority list sets the order of the rows in the result.
            var srchAuthorities = GetSearchAuthorities(srchAuthorityCodes, srchUserLocations);
            // Despite its name this holds a month count: the month difference plus one, with the
            // days of the dates ignored. For 1 March to 31 May it is (5 - 3) + 1 = 3,
            // and the same dates a year apart give 15.
            double daysCount = ((dtToDate.Year - dtFromDate.Year) * 12 + (dtToDate.Month - dtFromDate.Month) + 1);
            // Each authority resets its six counters, so no count carries over from one authority
            // to the next.
            foreach (var authority in srchAuthorities)
            {
                var authCode = 0;
                //TransactionsCount: عدد الواردة الخاصة بالجهة ، TransactionsPendingCount: عدد الواردة المحولة الى الجهة ، TransactionsFinishedCount: عدد المحالات من الجهة
                var TransactionsCount = 0; var TransactionsPendingCount = 0; var TransactionsFinishedCount = 0;
                //عدد الصادرة الخاصة بالجهة TransactionsExportCount: ، عدد الصادرة المحولة الى الجهة TransactionsExportPendingCount: ، عدد الصادرة المحالة من الجهة TransactionsExportFinishedCount:
                var TransactionsExportCount = 0; var TransactionsExportPendingCount = 0; var TransactionsExportFinishedCount = 0;
                // An authority with a null code becomes 0 here.
                authCode = authority.AuthorityCode.GetValueOrDefault();
                // The authority kind is read again from the database rather than from the loaded
                // model, with one query for each authority. First throws if no row has this code,
                // although the code came from GetSearchAuthorities. The location branch applies
                // only to User-kind authorities when srchACMode equals FurtherActions; every other
                // case links transactions through TransactionAuthorities.
                if (_dbContext.AC_Authority.First(p => p.AuthorityCode == authCode).AuthorityKind == (byte)EntityEnums.AuthorityKind.User && srchACMode == (int)EntityEnums.ACMode.FurtherActions)
                {

                    // A second database read for the same authority, this time for its location.
                    var authLocation = _dbContext.AC_Authority.First(p => p.AuthorityCode == authCode).LocationCode;
                    // In this mode, incoming means a transaction issued by another authority whose
                    // main or extra locations include this authority's location.
                    var lstTransactions = transactions.Where(p => p.AuthorityCode != authCode && (p.LocationCode == authLocation || p.TransactionLocations.Contains(authLocation))).ToList();
                    foreach (var trans in lstTransactions)
                    {
                        TransactionsCount++;
                        var curAuthCode = 0;
                        // The latest history by ChangeDate tells where the transaction was last
                        // sent. With no history, or a null export code, curAuthCode stays 0, so
                        // the transaction counts as finished unless authCode is also 0.
                        var history = trans.TransactionHistories.OrderByDescending(p => p.ChangeDate).FirstOrDefault();
                        if (history != null)
                        {
                            if (history.AuthorityExportCode.HasValue)
                            {
                                curAuthCode = history.AuthorityExportCode.GetValueOrDefault();
                            }
                        }
                        // Pending means the transaction was last sent to this authority and is not
                        // Replied; everything else counts as finished. For example, with the
                        // latest export to authority 7 and an open status, it is pending for 7 and
                        // finished for any other authority.
                        if (curAuthCode == authCode && trans.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Replied)
                        {
                            TransactionsPendingCount++;
                        }
                        else
                        {
                            TransactionsFinishedCount++;
                        }
                    }
                    // Outgoing means transactions whose own AuthorityCode is this authority,
                    // whatever branch was taken. So the same transaction can count as incoming for
                    // one authority and outgoing for another.
                    var lstExportTransactions = transactions.Where(p => p.AuthorityCode == authCode).ToList();
                    foreach (var trans in lstExportTransactions)
                    {
                        TransactionsExportCount++;
                        var curAuthCode = 0;
                        var history = trans.TransactionHistories.OrderByDescending(p => p.ChangeDate).FirstOrDefault();
                        if (history != null)
                        {
                            // GetValueOrDefault already turns a null export code into 0, which is
                            // the same result the HasValue check gives in the incoming loop.
                            curAuthCode = history.AuthorityExportCode.GetValueOrDefault();
                        }
                        if (curAuthCode == authCode && trans.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Replied)
                        {
                            TransactionsExportPendingCount++;
                        }
                        else
                        {
                            TransactionsExportFinishedCount++;
                        }
                    }
                }
                else
                {
                    // Outside the location mode, incoming means any transaction whose
                    // TransactionAuthorities list contains this authority's code.
                    var lstTransactions = transactions.Where(p => p.TransactionAuthorities.Select(x => x.AuthorityCode).Contains(authCode)).ToList();
                    foreach (var trans in lstTransactions)
                    {
                        TransactionsCount++;
                        var curAuthCode = 0;
                        // This branch takes the latest history by TransactionHistoryCode rather
                        // than by ChangeDate, so the two branches can choose different rows when
                        // the two orders disagree.
                        var history = trans.TransactionHistories.OrderByDescending(p => p.TransactionHistoryCode).FirstOrDefault();
                        if (history != null)
                        {
                            if (history.AuthorityExportCode.HasValue)
                            {
                                curAuthCode = history.AuthorityExportCode.GetValueOrDefault();
                            }
                        }
                        if (curAuthCode == authCode && trans.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Replied)
                        {
                            TransactionsPendingCount++;
                        }
                        else
                        {
                            TransactionsFinishedCount++;
                        }
                    }
                    var lstExportTransactions = transactions.Where(p => p.AuthorityCode == authCode).ToList();
                    foreach (var trans in lstExportTransactions)
                    {
                        TransactionsExportCount++;
                        var curAuthCode = 0;
                        // Same ordering by TransactionHistoryCode as the incoming loop of this
                        // branch.
                        var history = trans.TransactionHistories.OrderByDescending(p => p.TransactionHistoryCode).FirstOrDefault();
                        if (history != null)
                        {
                            curAuthCode = history.AuthorityExportCode.GetValueOrDefault();
                        }
                        if (curAuthCode == authCode && trans.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Replied)
                        {
                            TransactionsExportPendingCount++;
                        }
                        else
                        {
                            TransactionsExportFinishedCount++;
                        }
                    }
                }

                // Only authorities with incoming transactions get a row; one with outgoing
                // transactions alone is left out. This check also keeps the percentage denominator
                // above zero.
                if (TransactionsCount > 0)
                {
                    // The finished percentage is the finished incoming plus outgoing over all
                    // incoming plus outgoing, rounded to two places and then multiplied by 100: 3
                    // of 7 gives 0.43, which becomes 43. TransactionsPercentage is the total
                    // divided by the month count, so 10 transactions over 3 months gives 3.33.
                    viewModel.Add(new TransactionAuthoritiesReportModel
                    {
                        AuthoritySerial = authority.AuthoritySerial,
                        AuthorityName = authority.Name,
                        AuthorityShortName = authority.ShortName,

                        TransactionsCount = TransactionsCount,
                        TransactionsPendingCount = TransactionsPendingCount,
                        TransactionsFinishedCount = TransactionsFinishedCount,

                        TransactionsExportCount = TransactionsExportCount,
                        TransactionsExportPendingCount = TransactionsExportPendingCount,
                        TransactionsExportFinishedCount = TransactionsExportFinishedCount,

                        TransactionsFinishedPercentage = (Math.Round((double)(TransactionsFinishedCount + TransactionsExportFinishedCount) / (TransactionsCount + TransactionsExportCount), 2) * 100),
                        TransactionsPercentage = Math.Round(((TransactionsCount + TransactionsExportCount) / daysCount), 2),
                        DateFrom = dtFromDate.Date,
                        DateTo = dtToDate.Date,
                    });
                }
            }
            // An empty list results when no authority had incoming transactions.
            return viewModel;
        }

        /// <summary>
        /// Gets the Transaction Authorities Statistics Per Month.
        /// </summary>
        /// <param name="srchAuthorityCodes"></param>
        /// <param name="year"></param>
        /// <param name="srchUserLocations"></param>
        /// <param name="srchACMode"></param>
        /// <returns></returns>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticsPerMonth(List<int> srchAuthorityCodes, int year, List<int> srchUserLocations, int srchACMode = 26)
        {
            // Gives one row per authority with a count for each month of the year and the average
            // over twelve months. Unlike the range report, every authority gets a row, even when
            // all its counts are zero.
            var viewModel = new List<TransactionAuthoritiesMonthsReportModel>();
            var dtFromDate = new DateTime(year, 1, 1);
            // A start on January 1 also pulls in unreplied transactions from earlier years. The
            // month windows below keep only dates within this year.
            var dtToDate = new DateTime(year, 12, 31);
            var transactions = GetTransactionsStatistics(dtFromDate, dtToDate, srchUserLocations);
            var srchAuthorities = GetSearchAuthorities(srchAuthorityCodes, srchUserLocations);
            foreach (var authority in srchAuthorities)
            {
                int authCode = authority.AuthorityCode.GetValueOrDefault();
                // Kind and location come from the loaded model here, with no extra database query
                // for each authority.
                var authKind = authority.AuthorityKind;
                var authLocation = authority.LocationCode;
                // Holds boxed ints; index 0 is January, up to index 11 for December.
                ArrayList TransCountPerMonth = new ArrayList();
                double TotalMonthTransAvg = 0.0;
                for (int i = 1; i <= 12; i++)////Months 
                {
                    var dtMonthFromDate = new DateTime(year, i, 1);
                    // The upper bound is exclusive: the first day of the next month, with December
                    // rolling over to January 1 of the next year. A transaction at 23:59 on
                    // January 31 falls in January.
                    var dtMonthToDate = (i == 12) ? new DateTime(year + 1, 1, 1) : new DateTime(year, i + 1, 1);
                    int cntMonthTransaction = 0;
                    // In location mode the count takes every transaction at the authority's
                    // location, including ones the authority issued itself. The range report, by
                    // contrast, leaves those out of its incoming count.
                    if (authKind == (byte)EntityEnums.AuthorityKind.User && srchACMode == (int)EntityEnums.ACMode.FurtherActions)
                    {
                        cntMonthTransaction = transactions
                                .Where(p => (p.TransactionLocations.Contains(authLocation) || p.LocationCode == authLocation)).Where(p => p.TransactionDate >= dtMonthFromDate)
                                .Where(p => p.TransactionDate < dtMonthToDate).Count();
                    }
                    else
                    {
                        cntMonthTransaction = transactions.Where(p => p.TransactionDate >= dtMonthFromDate)
                                .Where(p => p.TransactionDate < dtMonthToDate).Where(p => p.TransactionAuthorities.Any(s => s.AuthorityCode == authCode)).Count();
                    }
                    // Despite its name, this is a running total; it becomes an average only when
                    // divided below.
                    TotalMonthTransAvg = TotalMonthTransAvg + cntMonthTransaction;
                    TransCountPerMonth.Add(cntMonthTransaction);
                }

                // Always divided by 12, whatever the year's activity: a total of 30 gives 2.5.
                var FinalMonthAvg = Math.Round(TotalMonthTransAvg / 12, 2);
                // Each month field reads a fixed index of the ArrayList, which is why exactly
                // twelve entries must be added in month order.
                var localReport = new TransactionAuthoritiesMonthsReportModel
                {
                    AuthorityName = authority.Name,
                    SrchYear = year,
                    TransJanuaryCount = Convert.ToInt32(TransCountPerMonth[0]),
                    TransFebruaryCount = Convert.ToInt32(TransCountPerMonth[1]),
                    TransMarchCount = Convert.ToInt32(TransCountPerMonth[2]),
                    TransAprilCount = Convert.ToInt32(TransCountPerMonth[3]),
                    TransMayCount = Convert.ToInt32(TransCountPerMonth[4]),
                    TransJuneCount = Convert.ToInt32(TransCountPerMonth[5]),
                    TransJulyCount = Convert.ToInt32(TransCountPerMonth[6]),
                    TransAugustCount = Convert.ToInt32(TransCountPerMonth[7]),
                    TransSeptemberCount = Convert.ToInt32(TransCountPerMonth[8]),
                    TransOctoberCount = Convert.ToInt32(TransCountPerMonth[9]),
                    TransNovemberCount = Convert.ToInt32(TransCountPerMonth[10]),
                    TransDecemberCount = Convert.ToInt32(TransCountPerMonth[11]),
                    AVG = FinalMonthAvg
                };
                viewModel.Add(localReport);
            }
            return viewModel;
        }

        /// <summary>
        /// Gets the Transactions Tracking Report.
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public List<TransactionModel> GetTransactionsTrackingReport(TransactionSearch search)
        {
            // This value is used only when SrchIsExternal is not null, since the filter below
            // skips the comparison otherwise.
            var isExternal = Convert.ToBoolean(search.SrchIsExternal);
            // The year rule uses the current UTC year, not the searched dates: transactions from
            // other years appear only while not Replied.
            var year = DateTime.UtcNow.Year;
            // With no authorities chosen, the list is filled with every active authority in the
            // user's locations. This changes the search object the caller passed in.
            if (search.SrchAuthorityCodeList == null || !search.SrchAuthorityCodeList.Any())
            {
                search.SrchAuthorityCodeList = _dbContext.AC_Authority.Where(p => search.srchUserLocations.Contains((int)p.LocationCode)
                      && p.IsActive).Select(s => (int?)s.AuthorityCode).ToList();
            }

            // Active User-kind authorities in the user's locations; their linked users decide
            // which notes appear as the comment.
            var authorityCodeLst = _dbContext.AC_Authority.Where(p => search.srchUserLocations.Contains((int)p.LocationCode)
                                  && p.IsActive && p.AuthorityKind == (byte)EntityEnums.AuthorityKind.User).Select(s => (int?)s.AuthorityCode).ToList();

            // Gives the security users with a non-deleted link to one of those User authorities.
            var securityUserCodeLst = _dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                .Where(p => authorityCodeLst.Contains(p.AuthorityCode))
                .Select(p => p.SecurityUserCode).ToList();

            // Every nullable search field that is null skips its filter, and the date bounds
            // compare dates only, both ends inclusive. The subject is cut to 100 characters plus "
            // ..." when longer. ReferralDate and PendingAuthorityName come from the latest history
            // by ChangeDate. Comment is the newest note, by TransactionNoteCode, written by one of
            // the users found above. Results are sorted by serial, then newest date first.
            var query = _dbContext.AC_Transaction
                  .Where(p => search.srchUserLocations.Contains((int)p.LocationCode) && search.SrchAuthorityCodeList.Contains(p.AuthorityCode)
                  && (search.SrchTransactionSerial == null || p.TransactionSerial == search.SrchTransactionSerial)
                  && (search.SrchTransactionDate == null || DbFunctions.TruncateTime(p.TransactionDate) >= search.SrchTransactionDate)
                  && (search.SrchToTransactionDate == null || DbFunctions.TruncateTime(p.TransactionDate) <= search.SrchToTransactionDate))
                  .Where(p => search.SrchTransactionStatusCode == null ||
                  p.TransactionStatusCode == search.SrchTransactionStatusCode)
                  .Where(p => search.SrchIsExternal == null || p.IsExternal == isExternal)
                  .Where(p => p.TransactionDate.Year == year ||
                  (p.TransactionDate.Year != year && p.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Replied))
                  .Where(p => p.TransactionStatusCode != (byte)EntityEnums.TransactionStatus.Draft).Select(p => new TransactionModel()
                  {
                      TransactionCode = p.TransactionCode,
                      LocationName = LanguageId == Languages.Arabic ? p.Location.Arabic_Name : p.Location.Name,
                      TransactionSerial = p.TransactionSerial,
                      AuthoritySerial = p.AuthoritySerial,
                      TransactionYear = p.TransactionYear,
                      LocationCode = p.LocationCode,
                      TransactionDate = p.TransactionDate,
                      AuthorityName = LanguageId == Languages.Arabic ? p.AC_AuthorityRelease.Arabic_Name : p.AC_AuthorityRelease.Name,
                      Subject = p.Subject.Length > 100 ? p.Subject.Substring(0, 100) + " ..." : p.Subject,
                      TransactionStatusName = LanguageId == Languages.Arabic ? p.AC_TransactionStatus.Arabic_Name : p.AC_TransactionStatus.Name,
                      IsExternal = p.IsExternal,
                      ReferralDate = p.AC_TransactionHistories.OrderByDescending(x => x.ChangeDate).Select(x => x.ChangeDate).FirstOrDefault(),
                      PendingAuthorityName = p.AC_TransactionHistories.OrderByDescending(x => x.ChangeDate).Select(x => LanguageId == Languages.Arabic ? x.AC_AuthorityExport.Arabic_Name : x.AC_AuthorityExport.Name).FirstOrDefault(),
                      Comment = p.AC_TransactionNotes.OrderByDescending(o => o.TransactionNoteCode).Where(w => securityUserCodeLst.Contains(w.CreatedBy)).Select(o => o.Note).FirstOrDefault()
                  }).OrderBy(p => p.TransactionSerial).ThenByDescending(p => p.TransactionDate).ToList();

            // SrchOnAuthorityPending must not be null, since Count is read directly. The narrowing
            // below runs only when that list has entries and the ACPendingOnOneAuthority setting
            // converts to true.
            if (search.SrchOnAuthorityPending.Count > 0 && Convert.ToBoolean(new Common.ConfigParameterRepository(ConnectionString, LanguageId).GetById("ACPendingOnOneAuthority").ConfigValue))
            {
                List<TransactionModel> transactions = new List<TransactionModel>();
                foreach (var model in query)
                {
                    // Issues one database query per transaction to get its latest history by
                    // ChangeDate.
                    var history = _dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == model.TransactionCode).OrderByDescending(p => p.ChangeDate).FirstOrDefault();
                    if (history != null)
                    {
                        // Kept only when the latest history was sent to one of the requested
                        // authorities; transactions with no history or a null export code are
                        // dropped.
                        if (history.AuthorityExportCode != null && search.SrchOnAuthorityPending.Contains(history.AuthorityExportCode))
                        {
                            transactions.Add(model);
                        }
                    }
                }
                return transactions;
            }
            // Without the pending filter, SrchOnAuthorityPending plays no part in the result.
            return query;
        }

        /// <summary>
        /// Gets the Transaction Authorities Statistics Month Chart.
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticMonthChart(List<TransactionAuthoritiesMonthsReportModel> viewModel)
        {
            // Each month is summed across all the authority rows made by
            // GetTransactionAuthStatisticsPerMonth; an empty input gives zeros.
            var jan = viewModel.Sum(p => p.TransJanuaryCount);
            var feb = viewModel.Sum(p => p.TransFebruaryCount);
            var mar = viewModel.Sum(p => p.TransMarchCount);
            var apr = viewModel.Sum(p => p.TransAprilCount);
            var may = viewModel.Sum(p => p.TransMayCount);
            var jun = viewModel.Sum(p => p.TransJuneCount);
            var jul = viewModel.Sum(p => p.TransJulyCount); var aug = viewModel.Sum(p => p.TransAugustCount);
            var sep = viewModel.Sum(p => p.TransSeptemberCount);
            var oct = viewModel.Sum(p => p.TransOctoberCount);
            var nov = viewModel.Sum(p => p.TransNovemberCount);
            var dec = viewModel.Sum(p => p.TransDecemberCount);
            List<TransactionAuthoritiesMonthsReportModel> GetReports = new List<TransactionAuthoritiesMonthsReportModel>();
            // Labels are the first three characters of each resource month name, so each resource
            // string needs at least three characters or Substring throws. The twelve entries are
            // added January to December, and that order is the order of the result.
            var report = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.January.Substring(0, 3),
                MonthCount = jan
            };
            GetReports.Add(report);

            var report8 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.February.Substring(0, 3),
                MonthCount = feb
            };
            GetReports.Add(report8);

            var report12 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.March.Substring(0, 3),
                MonthCount = mar
            };
            GetReports.Add(report12);

            var report13 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.April.Substring(0, 3),
                MonthCount = apr
            };
            GetReports.Add(report13);

            var report14 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.May.Substring(0, 3),
                MonthCount = may
            };
            GetReports.Add(report14);

            var report15 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.June.Substring(0, 3),
                MonthCount = jun
            };
            GetReports.Add(report15);

            var report16 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.July.Substring(0, 3),
                MonthCount = jul
            };
            GetReports.Add(report16);

            var report17 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.August.Substring(0, 3),
                MonthCount = aug
            };
            GetReports.Add(report17);

            var report18 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.September.Substring(0, 3),
                MonthCount = sep
            };
            GetReports.Add(report18);

            var report19 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.October.Substring(0, 3),
                MonthCount = oct
            };
            GetReports.Add(report19);

            var report20 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.November.Substring(0, 3),
                MonthCount = nov
            };
            GetReports.Add(report20);

            var report21 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = Models.Base.Resources.CommonRes.December.Substring(0, 3),
                MonthCount = dec
            };
            GetReports.Add(report21);
            return GetReports;
        }

        /// <summary>
        /// Gets the month Name.
        /// </summary>
        /// <param name="monthNumber"></param>
        /// <returns></returns>
        string GetMonthName(int monthNumber)
        {
            // Months 1 to 11 have their own cases, and any other number, such as 0 or 13, falls to
            // the December default. Arabic gets fixed literal names, while other languages read
            // the full names from CommonRes.
            switch (monthNumber)
            {
                case 1:
                    return LanguageId == Languages.Arabic ? "يناير" : Models.Base.Resources.CommonRes.January;
                case 2:
                    return LanguageId == Languages.Arabic ? "فبراير" : Models.Base.Resources.CommonRes.February;
                case 3:
                    return LanguageId == Languages.Arabic ? "مارس" : Models.Base.Resources.CommonRes.March;
                case 4:
                    return LanguageId == Languages.Arabic ? "إبريل" : Models.Base.Resources.CommonRes.April;
                case 5:
                    return LanguageId == Languages.Arabic ? "مايو" : Models.Base.Resources.CommonRes.May;
                case 6:
                    return LanguageId == Languages.Arabic ? "يونيه" : Models.Base.Resources.CommonRes.June;
                case 7:
                    return LanguageId == Languages.Arabic ? "يوليه" : Models.Base.Resources.CommonRes.July;
                case 8:
                    return LanguageId == Languages.Arabic ? "اغسطس" : Models.Base.Resources.CommonRes.August;
                case 9:
                    return LanguageId == Languages.Arabic ? "سبتمبر" : Models.Base.Resources.CommonRes.September;
                case 10:
                    return LanguageId == Languages.Arabic ? "أكتوبر" : Models.Base.Resources.CommonRes.October;
                case 11:
                    return LanguageId == Languages.Arabic ? "نوفمبر" : Models.Base.Resources.CommonRes.November;
                default:
                    return LanguageId == Languages.Arabic ? "ديسمبر" : Models.Base.Resources.CommonRes.December;
            }
        }

        /// <summary>
        /// Gets the Transaction Authorities Statistics Quarterly and Semi Annually.
        /// </summary>
        /// <param name="srchAuthorityCodes"></param>
        /// <param name="year"></param>
        /// <param name="srchUserLocations"></param>
        /// <param name="srchMonths"></param>
        /// <param name="srchACMode"></param>
        /// <returns></returns>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticsQuarterlyAndSemiAnnually(List<int> srchAuthorityCodes, int year, List<int> srchUserLocations, List<int> srchMonths, int srchACMode = 26)
        {
            // Counts each month in srchMonths per authority. The order of the list sets which
            // month fills the first, second and later columns.
            var viewModel = new List<TransactionAuthoritiesMonthsReportModel>();
            var dtFromDate = new DateTime(year, 1, 1);
            var dtToDate = new DateTime(year, 12, 31);
            var transactions = GetTransactionsStatistics(dtFromDate, dtToDate, srchUserLocations);
            var srchAuthorities = GetSearchAuthorities(srchAuthorityCodes, srchUserLocations);
            foreach (var authority in srchAuthorities)
            {
                int authCode = authority.AuthorityCode.GetValueOrDefault();
                var authKind = authority.AuthorityKind;
                var authLocation = authority.LocationCode;
                ArrayList TransCountPerMonth = new ArrayList();
                ArrayList TransMonthName = new ArrayList();
                double TotalMonthTransAvg = 0.0;
                foreach (var item in srchMonths)
                {
                    // Each entry must be a month from 1 to 12, or the DateTime constructor throws.
                    var dtMonthFromDate = new DateTime(year, item, 1);
                    var dtMonthToDate = (item == 12) ? new DateTime(year + 1, 1, 1) : new DateTime(year, item + 1, 1);
                    int cntMonthTransaction = 0;
                    // Same kind and mode test as the monthly report, with the same count for
                    // location mode and for authority links.
                    if (authKind == (byte)EntityEnums.AuthorityKind.User && srchACMode == (int)EntityEnums.ACMode.FurtherActions)
                    {
                        cntMonthTransaction = transactions
                                .Where(p => (p.TransactionLocations.Contains(authLocation) || p.LocationCode == authLocation)).Where(p => p.TransactionDate >= dtMonthFromDate)
                                .Where(p => p.TransactionDate < dtMonthToDate).Count();
                    }
                    else
                    {
                        cntMonthTransaction = transactions.Where(p => p.TransactionDate >= dtMonthFromDate)
                                .Where(p => p.TransactionDate < dtMonthToDate).Where(p => p.TransactionAuthorities.Any(s => s.AuthorityCode == authCode)).Count();
                    }
                    TotalMonthTransAvg = TotalMonthTransAvg + cntMonthTransaction;
                    TransCountPerMonth.Add(cntMonthTransaction);
                    // The month label follows LanguageId through GetMonthName; the conversion
                    // leaves an int unchanged.
                    string GetStandardMonthName = GetMonthName(Convert.ToInt32(item));
                    TransMonthName.Add(GetStandardMonthName);
                }

                // The average divides by the number of months requested: 12 transactions over 3
                // months give 4.
                var FinalMonthAvg = Math.Round(TotalMonthTransAvg / srchMonths.Count, 2);


                // Exactly three months fill the three-column fields. Any other count takes the
                // six-column branch, which reads indexes 0 to 5. So fewer than six months there
                // throws ArgumentOutOfRangeException, and months past the sixth add to the average
                // but get no column.
                if (srchMonths.Count() == 3)
                {
                    var localReport = new TransactionAuthoritiesMonthsReportModel
                    {
                        AuthorityName = authority.Name,
                        SrchYear = year,
                        TransFirstMonthCount = Convert.ToInt32(TransCountPerMonth[0]),
                        TransSecondMonthCount = Convert.ToInt32(TransCountPerMonth[1]),
                        TransThirdMonthCount = Convert.ToInt32(TransCountPerMonth[2]),
                        TransFirstMonthName = Convert.ToString(TransMonthName[0]),
                        TransSecondMonthName = Convert.ToString(TransMonthName[1]),
                        TransThirdMonthName = Convert.ToString(TransMonthName[2]),
                        AVG = FinalMonthAvg
                    };
                    viewModel.Add(localReport);
                }
                else
                {
                    var localReport = new TransactionAuthoritiesMonthsReportModel
                    {
                        AuthorityName = authority.Name,
                        SrchYear = year,
                        TransFirstMonthCount = Convert.ToInt32(TransCountPerMonth[0]),
                        TransSecondMonthCount = Convert.ToInt32(TransCountPerMonth[1]),
                        TransThirdMonthCount = Convert.ToInt32(TransCountPerMonth[2]),
                        TransFourthtMonthCount = Convert.ToInt32(TransCountPerMonth[3]),
                        TransFifthMonthCount = Convert.ToInt32(TransCountPerMonth[4]),
                        TransSixthMonthCount = Convert.ToInt32(TransCountPerMonth[5]),
                        TransFirstMonthName = Convert.ToString(TransMonthName[0]),
                        TransSecondMonthName = Convert.ToString(TransMonthName[1]),
                        TransThirdMonthName = Convert.ToString(TransMonthName[2]),
                        TransFourthtMonthName = Convert.ToString(TransMonthName[3]),
                        TransFifthMonthName = Convert.ToString(TransMonthName[4]),
                        TransSixthMonthName = Convert.ToString(TransMonthName[5]),
                        AVG = FinalMonthAvg
                    };
                    viewModel.Add(localReport);
                }
            }
            return viewModel;
        }

        /// <summary>
        /// Gets the Transaction Authorities Statistics Quarterly And Semi Annually Chart.
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="monthsCount"></param>
        /// <returns></returns>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticQuarterlyAndSemiAnnuallyChart(List<TransactionAuthoritiesMonthsReportModel> viewModel, int monthsCount)
        {
            // Sums each column across the rows from
            // GetTransactionAuthStatisticsQuarterlyAndSemiAnnually; an empty input gives zero
            // counts.
            var firstMonth = viewModel.Sum(p => p.TransFirstMonthCount);
            var secondMonth = viewModel.Sum(p => p.TransSecondMonthCount);
            var thirdMonth = viewModel.Sum(p => p.TransThirdMonthCount);
            List<TransactionAuthoritiesMonthsReportModel> GetReports = new List<TransactionAuthoritiesMonthsReportModel>();
            var report = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = viewModel.Select(p => p.TransFirstMonthName).FirstOrDefault(),
                MonthCount = firstMonth
            };
            GetReports.Add(report);

            var report2 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = viewModel.Select(p => p.TransSecondMonthName).FirstOrDefault(),
                MonthCount = secondMonth
            };
            GetReports.Add(report2);

            var report3 = new TransactionAuthoritiesMonthsReportModel
            {
                MonthName = viewModel.Select(p => p.TransThirdMonthName).FirstOrDefault(),
                MonthCount = thirdMonth
            };
            GetReports.Add(report3);
            // Months four to six are added only when monthsCount is above 3. The caller must pass
            // a value that matches the rows; rows built from three months have no data in those
            // fields.
            if (monthsCount > 3)
            {
                /*for a half year period*/
                var fourthMonth = viewModel.Sum(p => p.TransFourthtMonthCount);
                // These sums read fields that only the six-month branch of the quarterly report
                // fills.
                var fifthMonth = viewModel.Sum(p => p.TransFifthMonthCount);
                var sixthMonth = viewModel.Sum(p => p.TransSixthMonthCount);
                var report4 = new TransactionAuthoritiesMonthsReportModel
                {
                    MonthName = viewModel.Select(p => p.TransFourthtMonthName).FirstOrDefault(),
                    MonthCount = fourthMonth
                };
                GetReports.Add(report4);

                var report5 = new TransactionAuthoritiesMonthsReportModel
                {
                    MonthName = viewModel.Select(p => p.TransFifthMonthName).FirstOrDefault(),
                    MonthCount = fifthMonth
                };
                GetReports.Add(report5);

                var report6 = new TransactionAuthoritiesMonthsReportModel
                {
                    MonthName = viewModel.Select(p => p.TransSixthMonthName).FirstOrDefault(),
                    MonthCount = sixthMonth
                };
                GetReports.Add(report6);
            }
            // The result holds three entries, or six when monthsCount is above 3, in column order.
            return GetReports;
        }
        #endregion
    }
}
