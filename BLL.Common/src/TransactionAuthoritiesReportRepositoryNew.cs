/*
 * Builds transaction reports for authorities from SQL Server tables through Dapper. It produces a
 * filtered tracking list, per-authority totals split into pending and finished, and monthly,
 * quarterly or half-year counts with matching chart rows. The statistics reports share two private
 * loaders: GetTransactionsStatistics reads the transactions for the user's locations with their
 * linked authorities, extra locations and histories, and GetSearchAuthorities reads the
 * authorities to report on. All counting then runs in memory, once per authority. The chart
 * methods take rows that a statistics method returned and sum them per month.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DAL.Base45;
using Models.AdminComm;
using Models.Base;
using Models.Base.Resources;
using Dapper;
using System.Data;
using System.Text;

namespace BLL.Common
{
    /// <summary>
    /// Each instance is bound to one connection string and one language for its lifetime. The
    /// language picks between Arabic and default name columns in SQL, and between resource and
    /// fixed Arabic month names in GetMonthName.
    /// </summary>
    public class TransactionAuthoritiesReportRepositoryNew
    {
        /// <summary>
        /// Set only in the constructor. It is cast to int and passed to SQL, where the numeric
        /// value 1 selects the Arabic_Name columns.
        /// </summary>
        protected Languages LanguageId { get; private set; }
        /// <summary>
        /// Every method opens its own short-lived SqlConnection from this string, so no connection
        /// is shared between calls.
        /// </summary>
        protected string ConnectionString { get; private set; }
        public TransactionAuthoritiesReportRepositoryNew(string connectionString, Languages language)
        {
            ConnectionString = connectionString;
            LanguageId = language;
        }

        /// <summary>
        /// Returns the tracking list for one search in three steps. First it fills in the authority
        /// list if none was given. Next it gathers the user codes whose notes count as comments.
        /// Then one query joins each transaction to its latest history and its latest such note.
        /// Afterwards the result may be narrowed in memory to transactions whose latest history
        /// points at one of the requested pending authorities.
        /// </summary>
        public List<TransactionModel> GetTransactionsTrackingReport(TransactionSearch search)
        {
            // Convert.ToBoolean on a null nullable bool takes the object overload and gives false.
            // This is why the IsExternal parameter below checks SrchIsExternal for null again
            // instead of trusting this value.
            var isExternal = Convert.ToBoolean(search.SrchIsExternal);
            var latestYear = DateTime.UtcNow.Year;

            List<TransactionModel> transactions = new List<TransactionModel>();

            using (IDbConnection con = new SqlConnection(ConnectionString))
            {
                #region Authorities
                
                //if search authorities empty then get all authorities in user locations
                if (search.SrchAuthorityCodeList == null || !search.SrchAuthorityCodeList.Any())
                {
                    // The filled list is written back into the search object, so after the call
                    // the caller sees the active authorities of its locations in
                    // SrchAuthorityCodeList instead of an empty list.
                    StringBuilder sqlAuthorities = new StringBuilder();
                    sqlAuthorities.AppendLine(" select* from AC_Authority ");
                    sqlAuthorities.AppendLine(" where IsActive = 1 and LocationCode IN @srchUserLocations ");

                    search.SrchAuthorityCodeList = con.Query<int?>(sqlAuthorities.ToString(), new { srchUserLocations = search.srchUserLocations }).ToList();
                }
                #endregion

                #region SecurityUser

                // This collects the user codes used to filter the notes below. Only non-deleted
                // SecurityUserAuthority rows whose authority matches the location and kind in the
                // CTE are returned.
                var sqlSecurityUsers = new StringBuilder();
                sqlSecurityUsers.AppendLine(" WITH authorityCodeLst AS(  ");
                sqlSecurityUsers.AppendLine(" SELECT AuthorityCode ");
                sqlSecurityUsers.AppendLine(" FROM AC_Authority ");
                sqlSecurityUsers.AppendLine(" WHERE LocationCode IN @Locs ");
                sqlSecurityUsers.AppendLine(" AND IsActive = 1 ");
                sqlSecurityUsers.AppendLine(" AND AuthorityKind = @Kind ) ");

                // The kind is fixed to Archiving, so only users tied to archiving authorities in
                // the user's locations supply comments. A user linked to several such authorities
                // comes back more than once, which does not change the IN match later.
                sqlSecurityUsers.AppendLine(" SELECT SecurityUserCode  ");
                sqlSecurityUsers.AppendLine(" FROM SecurityUserAuthority securityUserAuth  ");
                sqlSecurityUsers.AppendLine(" INNER JOIN authorityCodeLst authority ON authority.AuthorityCode = securityUserAuth.AuthorityCode ");
                sqlSecurityUsers.AppendLine(" WHERE IsDeleted = 0");


                
                // If no user qualifies, this list is empty and Dapper expands IN @SecurityUsers
                // into a test that matches no row. Every Comment then comes back null while the
                // transactions themselves are still returned.
                var securityUsers = con.Query<int?>(sqlSecurityUsers.ToString(), new
                {
                    Locs = search.srchUserLocations,
                    Kind = (int)AuthorityKind.Archiving
                }).ToList();

                #endregion

                #region Transactions
                var sql = new StringBuilder();
                // LastHistories numbers each transaction's history rows from the newest ChangeDate
                // down. RN = 1 is the latest move: its ChangeDate becomes ReferralDate, and its
                // AuthorityExportCode names the pending authority.
                sql.AppendLine(" WITH LastHistories AS ( ");
                sql.AppendLine(" SELECT *, ROW_NUMBER() OVER(PARTITION BY TransactionCode ORDER BY ChangeDate DESC) AS RN ");
                sql.AppendLine(" FROM AC_TransactionHistory ),");

                sql.AppendLine(" LastNotes AS ( ");
                // LastNotes keeps only notes created by the users found above and ranks them by
                // the highest TransactionNoteCode, not by date.
                sql.AppendLine(" SELECT *, ROW_NUMBER() OVER(PARTITION BY TransactionCode ORDER BY TransactionNoteCode DESC) AS RN ");
                sql.AppendLine(" FROM AC_TransactionNotes  ");
                sql.AppendLine(" WHERE CreatedBy IN @SecurityUsers) ");

                sql.AppendLine(" SELECT trans.TransactionCode, trans.TransactionSerial, trans.TransactionYear,  ");
                sql.AppendLine(" trans.AuthoritySerial,trans.LocationCode,  trans.TransactionDate, ");
 

                // Each localized name column follows the same rule: Arabic_Name when the
                // language's numeric value is 1, Name otherwise.
                sql.AppendLine(" CASE WHEN @LanguageId = 1 THEN authority.Arabic_Name ELSE authority.Name END AS AuthorityName, ");
                sql.AppendLine(" CASE WHEN @LanguageId = 1 THEN transStatus.Arabic_Name ELSE transStatus.Name END AS TransactionStatusName, ");
                sql.AppendLine(" CASE WHEN @LanguageId = 1 THEN priorityDegree.Arabic_Name ELSE priorityDegree.Name END AS PriorityDegreeName, ");
                sql.AppendLine(" transStatus.StatusColor,priorityDegree.DegreeColor,trans.IsExternal, ");
                sql.AppendLine(" trans.Subject,lastHistory.ChangeDate AS ReferralDate, ");
                sql.AppendLine(" CASE WHEN @LanguageId = 1 THEN pendingAuthority.Arabic_Name ELSE pendingAuthority.Name END AS PendingAuthorityName, ");
                sql.AppendLine(" lastNote.Note AS Comment ");

                sql.AppendLine(" FROM AC_Transaction trans");
                // LEFT JOINs keep a transaction even when its priority, status, authority, history
                // or note row is missing; the names from missing rows come back null.
                sql.AppendLine(" LEFT JOIN AC_PriorityDegree priorityDegree ON priorityDegree.PriorityDegreeCode = trans.PriorityDegreeCode");
                sql.AppendLine(" LEFT JOIN AC_TransactionStatus transStatus ON transStatus.TransactionStatusCode = trans.TransactionStatusCode");
                sql.AppendLine(" LEFT JOIN AC_Authority authority ON authority.AuthorityCode = trans.AuthorityCode");

                // Filtering RN = 1 inside the join condition rather than in WHERE keeps
                // transactions that have no history at all; their ReferralDate and
                // PendingAuthorityName are then null.
                sql.AppendLine(" LEFT JOIN LastHistories lastHistory ON lastHistory.TransactionCode = trans.TransactionCode AND lastHistory.RN = 1");
                sql.AppendLine(" LEFT JOIN AC_Authority pendingAuthority ON pendingAuthority.AuthorityCode = lastHistory.AuthorityExportCode");

                sql.AppendLine(" LEFT JOIN LastNotes lastNote ON lastNote.TransactionCode = trans.TransactionCode AND lastNote.RN = 1");



                // These two IN filters are always applied. The optional filters below are appended
                // only when their search value is set, so an unset value never narrows the result.
                sql.AppendLine(" WHERE trans.LocationCode IN @Locations ");
                sql.AppendLine(" AND trans.AuthorityCode IN @Authorities ");
                if (search.SrchTransactionSerial.HasValue)
                {
                    sql.AppendLine(" AND  trans.TransactionSerial = @TransactionSerial ");
                }
                if (search.SrchTransactionDate.HasValue)
                {
                    // Casting to DATE compares whole days, so on both bounds a transaction at any
                    // time of the boundary day is included.
                    sql.AppendLine(" AND CAST(trans.TransactionDate AS DATE) >= @FromDate ");
                }
                if (search.SrchToTransactionDate.HasValue)
                {
                    sql.AppendLine(" AND CAST(trans.TransactionDate AS DATE) <= @ToDate ");
                }
                if (search.SrchTransactionStatusCode.HasValue)
                {
                    sql.AppendLine(" AND  trans.TransactionStatusCode = @TransactionStatusCode ");
                }
                if (search.SrchIsExternal.HasValue)
                {
                    sql.AppendLine(" AND trans.IsExternal = @IsExternal ");
                }
                // Transactions dated in the current UTC year are kept whatever their status. From
                // any other year, earlier or later, only those whose status is not 5 remain.
                sql.AppendLine(" AND (YEAR(trans.TransactionDate) = @Year OR (YEAR(trans.TransactionDate) <> @Year AND trans.TransactionStatusCode <> 5)) ");

                // Status 1 is always excluded, so a search for status 1 returns nothing.
                sql.AppendLine(" AND trans.TransactionStatusCode <> 1 ");

                // Sorted by serial ascending, then newest date first among equal serials. The
                // pending filter below keeps this order.
                sql.AppendLine(" ORDER BY trans.TransactionSerial, trans.TransactionDate DESC; ");


                // Dapper expands each list parameter into one SQL parameter per element.
                // IsExternal is sent as null rather than the false from Convert.ToBoolean when no
                // external filter was asked for.
                transactions = con.Query<TransactionModel>(sql.ToString(), new
                {
                    LanguageId = (int)LanguageId,
                    Locations = search.srchUserLocations,
                    Authorities = search.SrchAuthorityCodeList,

                    TransactionSerial = search.SrchTransactionSerial,
                    FromDate = search.SrchTransactionDate,
                    ToDate = search.SrchToTransactionDate,
                    TransactionStatusCode = search.SrchTransactionStatusCode,
                    IsExternal = search.SrchIsExternal == null ? (bool?)null : isExternal,
                    SecurityUsers = securityUsers,
                    Year = latestYear
                }).ToList();

                #endregion
            }

            //i restrict status = pending AND in AC_PendingOnOneAuthority=true by get un matched data from transactions and delete it
            if (search.SrchOnAuthorityPending.Count > 0
                         && Convert.ToBoolean(new ConfigParameterRepository(ConnectionString, LanguageId).GetById("ACPendingOnOneAuthority").ConfigValue))
            {
                // This block runs only when SrchOnAuthorityPending has entries and the
                // ACPendingOnOneAuthority config value converts to true. SrchOnAuthorityPending
                // must not be null because its Count is read first.
                List<TransactionModel> transactionsNew = new List<TransactionModel>();
                List<TransactionHistoryModel> transactionHistories = new List<TransactionHistoryModel>();
                // If the main query found nothing, codes is empty, the history query returns no
                // rows and an empty list is returned.
                var codes = transactions.Select(x => x.TransactionCode).ToList();
                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    #region Fill Transaction Histories
                    // Uses the same latest-by-ChangeDate rule as LastHistories, limited to the
                    // transactions already found. It reads them as separate rows so they can be
                    // matched in memory.
                    var sqlHistory = new StringBuilder();
                    sqlHistory.AppendLine(" WITH transHistory AS ( ");
                    sqlHistory.AppendLine(" SELECT TransactionCode,AuthorityExportCode , ROW_NUMBER() OVER(PARTITION BY TransactionCode ORDER BY ChangeDate DESC) AS RN");
                    sqlHistory.AppendLine(" FROM AC_TransactionHistory ");
                    sqlHistory.AppendLine(" WHERE TransactionCode IN @Codes )");

                    sqlHistory.AppendLine("  SELECT * FROM transHistory WHERE RN = 1 ");

                    transactionHistories = con.Query<TransactionHistoryModel>(sqlHistory.ToString(), new { Codes = codes }).ToList();
                    #endregion
                }

                //i restrict status = pending behavior
                foreach (TransactionModel model in transactions)
                {
                    // Only RN = 1 rows were read, so each transaction has at most one history
                    // here; FirstOrDefault gives null when it has none.
                    TransactionHistoryModel transHistory = transactionHistories
                                                          .Where(p => p.TransactionCode == model.TransactionCode).FirstOrDefault();

                    // A transaction stays only when its latest history has an export authority
                    // that is in the pending list. Transactions with no history, or with a null
                    // export code, are dropped. For example, if the pending list holds authorities
                    // 4 and 9 and a transaction's latest history exports to 9, it is kept; one
                    // exporting to 5 is removed.
                    if (transHistory != null && transHistory.AuthorityExportCode.HasValue
                        && search.SrchOnAuthorityPending.Contains(transHistory.AuthorityExportCode))
                    {
                        transactionsNew.Add(model);
                    }
                }
                return transactionsNew;

            }
            // Returned unfiltered when no pending authorities were given or the config value does
            // not convert to true.
            return transactions;
        }

        /// <summary>
        /// Loads the active authorities of the given locations, with the localized name placed
        /// under Name. A null or empty code list means all of them; otherwise only the listed codes
        /// are returned. Each statistics report loops over this list to build its rows.
        /// </summary>
        private List<AuthorityModel> GetSearchAuthorities(List<int> srchAuthorityCodes, List<int> srchUserLocations)
        {
            List<AuthorityModel> authorities;
            using (IDbConnection con = new SqlConnection(ConnectionString))
            {
                var sqlAuthorities = new StringBuilder();
                sqlAuthorities.AppendLine("SELECT");
                sqlAuthorities.AppendLine(" AuthorityCode,");
                sqlAuthorities.AppendLine(" AuthoritySerial,");
                sqlAuthorities.AppendLine(" ShortName,");
                sqlAuthorities.AppendLine(" AuthorityKind,");
                sqlAuthorities.AppendLine(" LocationCode,");
                sqlAuthorities.AppendLine(" CASE WHEN @Lang = 1 THEN Arabic_Name ELSE Name END AS Name");
                sqlAuthorities.AppendLine(" FROM AC_Authority");
                sqlAuthorities.AppendLine(" WHERE IsActive = 1");
                sqlAuthorities.AppendLine(" AND LocationCode IN @LocCodes");

                // The AuthCodes filter is appended only for a non-empty list, so a null or empty
                // list never reaches the IN clause.
                if (srchAuthorityCodes != null && srchAuthorityCodes.Count > 0)
                {
                    sqlAuthorities.AppendLine("  AND AuthorityCode IN @AuthCodes");
                }

                authorities = con.Query<AuthorityModel>(sqlAuthorities.ToString(), new
                {
                    LocCodes = srchUserLocations,
                    AuthCodes = srchAuthorityCodes,
                    Lang = (int)LanguageId
                }).ToList();
            }
            return authorities;
        }

        /// <summary>
        /// Loads the transactions the statistics reports count, then attaches to each one its
        /// linked authorities, extra locations and full history. Both dates must have values, or
        /// .Value throws InvalidOperationException. Only the year of dtFromDate is read, so there
        /// is no lower date bound: earlier transactions whose status is not 5 are loaded as well.
        /// </summary>
        private List<TransactionModel> GetTransactionsStatistics(DateTime? dtFromDate, DateTime? dtToDate, List<int> locCodes)
        {
            var transactionsDb = new List<TransactionModel>();
            List<TransactionAuthorityModel> transAuthorities = new List<TransactionAuthorityModel>();
            List<TransactionLocationCustomModel> transLocations = new List<TransactionLocationCustomModel>();
            List<TransactionHistoryModel> transHistories = new List<TransactionHistoryModel>();
            using (IDbConnection con = new SqlConnection(ConnectionString))
            {
                var sqlTrasnactions = new StringBuilder();
                sqlTrasnactions.AppendLine(" SELECT TransactionCode,TransactionStatusCode,TransactionDate, ");
                sqlTrasnactions.AppendLine(" IsExternal,AuthorityCode, LocationCode, ");
                sqlTrasnactions.AppendLine(" AuthoritySerial,TransactionYear,TransactionSerial ");
                sqlTrasnactions.AppendLine(" FROM AC_Transaction ");
                // Status 1 is left out of every statistic, just as in the tracking report.
                sqlTrasnactions.AppendLine(" WHERE TransactionStatusCode != 1 ");
                sqlTrasnactions.AppendLine(" AND CAST(TransactionDate AS DATE) <= @ToDate ");

                // A transaction belongs to the user's locations either by its own LocationCode or
                // through any AC_TransactionLocation row. EXISTS returns it once even when several
                // linked locations match.
                sqlTrasnactions.AppendLine(" AND ( ");
                sqlTrasnactions.AppendLine(" LocationCode IN @LocCodes ");
                sqlTrasnactions.AppendLine(" OR EXISTS ( ");
                sqlTrasnactions.AppendLine(" SELECT 1 FROM AC_TransactionLocation TransLocation ");
                sqlTrasnactions.AppendLine(" WHERE TransLocation.TransactionCode = AC_Transaction.TransactionCode ");
                sqlTrasnactions.AppendLine(" AND TransLocation.LocationCode IN @LocCodes ))");

                // Transactions dated in dtFromDate's year are kept whatever their status. Any
                // other year up to dtToDate is kept only when the status is not 5.
                sqlTrasnactions.AppendLine(" AND ( YEAR(TransactionDate) = @Year  OR (YEAR(TransactionDate) != @Year AND TransactionStatusCode != 5))");
                // dtToDate is trimmed to midnight to line up with the CAST to DATE in the SQL, so
                // the whole last day is included.
                transactionsDb = con.Query<TransactionModel>(sqlTrasnactions.ToString(), new
                {
                    ToDate = dtToDate.Value.Date,
                    LocCodes = locCodes,
                    Year = dtFromDate.Value.Year
                }).ToList();

                // The three follow-up queries all key on these codes and run on the same
                // connection. An empty code list makes each of them return no rows.
                var transactionCodes = transactionsDb.Select(x => x.TransactionCode).ToList();

                var sqlTransAuthoritiy = new StringBuilder();
                sqlTransAuthoritiy.AppendLine(" SELECT  transAuthority.TransactionCode,transAuthority.AuthorityCode, ");
                sqlTransAuthoritiy.AppendLine(" CASE WHEN @Lang = 1 THEN Authority.Arabic_Name ELSE Authority.Name END AS AuthorityName ");
                sqlTransAuthoritiy.AppendLine(" FROM AC_TransactionAuthority transAuthority ");
                sqlTransAuthoritiy.AppendLine(" JOIN AC_Authority Authority ON transAuthority.AuthorityCode = Authority.AuthorityCode");
                sqlTransAuthoritiy.AppendLine(" WHERE transAuthority.TransactionCode IN @Codes ");
                // The inner JOIN drops links whose authority row is missing. AuthorityName is
                // localized by the same language rule used elsewhere.
                transAuthorities = con.Query<TransactionAuthorityModel>(sqlTransAuthoritiy.ToString(), new { Codes = transactionCodes, Lang = (int)LanguageId }).ToList();

                var sqlGet = new StringBuilder();
                sqlGet.AppendLine("SELECT TransactionCode, LocationCode ");
                sqlGet.AppendLine("FROM AC_TransactionLocation ");
                sqlGet.AppendLine(" WHERE TransactionCode IN @Codes ");
                // Only the location codes of these rows are kept later, flattened into each
                // transaction's TransactionLocations.
                transLocations = con.Query<TransactionLocationCustomModel>(sqlGet.ToString(), new { Codes = transactionCodes, Lang = (int)LanguageId }).ToList();



                var sqlTransHistory = new StringBuilder();
                sqlTransHistory.AppendLine("SELECT ");
                sqlTransHistory.AppendLine(" TransactionCode, AuthorityReleaseCode, ChangeDate,");
                sqlTransHistory.AppendLine(" AuthorityExportCode,TransactionHistoryCode");
                sqlTransHistory.AppendLine(" FROM AC_TransactionHistory ");
                sqlTransHistory.AppendLine(" WHERE TransactionCode IN @Codes");

                // Every history row is read, not just the latest. Callers pick the latest
                // themselves: some by ChangeDate and some by TransactionHistoryCode.
                transHistories = con.Query<TransactionHistoryModel>(sqlTransHistory.ToString(), new { Codes = transactionCodes }).ToList();



            }

            // Every loaded transaction gets three non-null lists, possibly empty, so callers can
            // use Contains, Any and OrderByDescending on them without null checks.
            foreach (var model in transactionsDb)
            {
                model.TransactionAuthorities = transAuthorities.Where(x => x.TransactionCode == model.TransactionCode).ToList();
                model.TransactionLocations = transLocations.Where(x => x.TransactionCode == model.TransactionCode).Select(x => x.LocationCode).ToList();
                model.TransactionHistories = transHistories.Where(x => x.TransactionCode == model.TransactionCode).ToList();

            }
            return transactionsDb;

        }
        /// <summary>
        /// Counts each selected authority's transactions for every calendar month of one year and
        /// adds their mean. The data comes from a single GetTransactionsStatistics load for the
        /// whole year, and each month is then filtered in memory. Every authority gets a row, even
        /// when all twelve counts are zero.
        /// </summary>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticsPerMonth(List<int> srchAuthorityCodes, int year, List<int> srchUserLocations, int srchACMode = (int)ACMode.FENVIRIX)
        {
            List<TransactionAuthoritiesMonthsReportModel> viewModel = new List<TransactionAuthoritiesMonthsReportModel>();
            // Because the loader reads only the year of fromDate, transactions from other years
            // with status other than 5 are loaded too. The month windows below keep them out of
            // the counts.
            var fromDate = new DateTime(year, 1, 1);
            var toDate = new DateTime(year, 12, 31);
            var transactionsDb
                       = GetTransactionsStatistics(fromDate, toDate, srchUserLocations);
            var authorities = GetSearchAuthorities(srchAuthorityCodes, srchUserLocations);
            foreach (var auth in authorities)
            {
                // A null AuthorityCode becomes 0 here, so such an authority matches no
                // TransactionAuthorities entry in the non-archiving branch.
                var authCode = auth.AuthorityCode.GetValueOrDefault();
                var authoritykind = auth.AuthorityKind;
                var authLocation = auth.LocationCode;
                // Holds the twelve counts in month order, with index 0 for January, so the fixed
                // indexes below map each count to its month field.
                ArrayList transAr = new ArrayList();
                double sum = 0;

                for (int i = 1; i <= 12; i++)
                {
                    var dtMonthFromDate = new DateTime(year, i, 1);
                    // Each window runs from the first of the month up to, but not including, the
                    // first of the next. December's end rolls over to the first of January of the
                    // next year, so late-evening December transactions still count.
                    var dtMonthToDate = i == 12 ? new DateTime(year + 1, 1, 1) : new DateTime(year, i + 1, 1);
                    // Archiving authorities in FENVIRIX mode count every transaction at their
                    // location, owned or linked, whoever it belongs to. All other authorities, and
                    // every authority in other modes, count only transactions that list them in
                    // TransactionAuthorities.
                    var count = 0;
                    //for one location and multi locations
                    if (authoritykind == (int)AuthorityKind.Archiving && srchACMode == (int)ACMode.FENVIRIX)
                    {
                        //Single Location:location of transAuthority = location of auth
                        var singleLocationTransactions = transactionsDb
                        .Where(p => p.TransactionLocations.Contains(authLocation) || p.LocationCode == authLocation)
                        .Where(p => p.TransactionDate >= dtMonthFromDate).Where(p => p.TransactionDate < dtMonthToDate);
                        count = singleLocationTransactions.Count();

                    }
                    else
                    {
                        count = transactionsDb.Where(p => p.TransactionDate >= dtMonthFromDate).Where(p => p.TransactionDate < dtMonthToDate)
                        .Where(p => p.TransactionAuthorities.Any(s => s.AuthorityCode == authCode)).Count();
                    }
                    sum += count;
                    transAr.Add(count);

                }
                // The divisor is always twelve, whatever the year's progress: a yearly total of 30
                // gives 2.5, rounded to two places.
                var avg = Math.Round(sum / 12, 2);
                var authRep = new TransactionAuthoritiesMonthsReportModel()
                {
                    AuthorityName = auth.Name,
                    SrchYear = year,

                    TransJanuaryCount = Convert.ToInt32(transAr[0]),
                    TransFebruaryCount = Convert.ToInt32(transAr[1]),
                    TransMarchCount = Convert.ToInt32(transAr[2]),
                    TransAprilCount = Convert.ToInt32(transAr[3]),
                    TransMayCount = Convert.ToInt32(transAr[4]),
                    TransJuneCount = Convert.ToInt32(transAr[5]),
                    TransJulyCount = Convert.ToInt32(transAr[6]),
                    TransAugustCount = Convert.ToInt32(transAr[7]),
                    TransSeptemberCount = Convert.ToInt32(transAr[8]),
                    TransOctoberCount = Convert.ToInt32(transAr[9]),
                    TransNovemberCount = Convert.ToInt32(transAr[10]),
                    TransDecemberCount = Convert.ToInt32(transAr[11]),
                    AVG = avg
                };

                viewModel.Add(authRep);
            }
            return viewModel;
        }

        /// <summary>
        /// Builds twelve chart points, one per month, each the sum of that month's count across all
        /// authority rows. MonthName is the first three characters of the month resource, so each
        /// resource must hold at least three characters or Substring throws. An empty input gives
        /// twelve points of zero.
        /// </summary>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticMonthChart(List<TransactionAuthoritiesMonthsReportModel> viewModel)
        {

            int JanuaryCount = viewModel.Select(p => p.TransJanuaryCount).Sum();
            int FebruaryCount = viewModel.Select(p => p.TransFebruaryCount).Sum();
            int MarchCount = viewModel.Select(p => p.TransMarchCount).Sum();
            int AprilCount = viewModel.Select(p => p.TransAprilCount).Sum();
            int MayCount = viewModel.Select(p => p.TransMayCount).Sum();
            int JuneCount = viewModel.Select(p => p.TransJuneCount).Sum();
            int JulyCount = viewModel.Select(p => p.TransJulyCount).Sum();
            int AugustCount = viewModel.Select(p => p.TransAugustCount).Sum();
            int SeptemberCount = viewModel.Select(p => p.TransSeptemberCount).Sum();
            int OctoberCount = viewModel.Select(p => p.TransOctoberCount).Sum();
            int NovemberCount = viewModel.Select(p => p.TransNovemberCount).Sum();
            int DecemberCount = viewModel.Select(p => p.TransDecemberCount).Sum();

            List<TransactionAuthoritiesMonthsReportModel> MonthReportListModel = new List<TransactionAuthoritiesMonthsReportModel>();
            var JanuaryAuth = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.January.Substring(0, 3),
                MonthCount = JanuaryCount
            };
            MonthReportListModel.Add(JanuaryAuth);
            var February = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.February.Substring(0, 3),
                MonthCount = FebruaryCount
            };
            MonthReportListModel.Add(February);
            var March = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.March.Substring(0, 3),
                MonthCount = MarchCount,
            };
            MonthReportListModel.Add(March);
            var April = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.April.Substring(0, 3),
                MonthCount = AprilCount,
            };

            MonthReportListModel.Add(April);
            var May = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.May.Substring(0, 3),
                MonthCount = MayCount,
            };
            MonthReportListModel.Add(May);
            var June = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.June.Substring(0, 3),
                MonthCount = JuneCount,
            };
            MonthReportListModel.Add(June);
            var July = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.July.Substring(0, 3),
                MonthCount = JulyCount
            };
            MonthReportListModel.Add(July);
            var August = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.August.Substring(0, 3),
                MonthCount = AugustCount,
            };
            MonthReportListModel.Add(August);
            var September = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.September.Substring(0, 3),
                MonthCount = SeptemberCount,
            };
            MonthReportListModel.Add(September);
            var October = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.October.Substring(0, 3),
                MonthCount = OctoberCount,
            };
            MonthReportListModel.Add(October);
            var November = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.November.Substring(0, 3),
                MonthCount = NovemberCount
            };
            MonthReportListModel.Add(November);
            var December = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = CommonRes.December.Substring(0, 3),
                MonthCount = DecemberCount
            };
            MonthReportListModel.Add(December);
            return MonthReportListModel;
        }



        /// <summary>
        /// Builds one row per authority with two counts. The incoming count covers transactions the
        /// authority takes part in, and the export count covers those it created. Each count is
        /// split into pending, where the latest history hands the transaction to this authority and
        /// its status is not 5, and finished, which is everything else. The transactions come from
        /// one GetTransactionsStatistics load, but the authority's kind and location are read again
        /// from the database for each authority.
        /// </summary>
        public List<TransactionAuthoritiesReportModel>
            GetTransactionsStaticsReport(List<int> srchAuthorityCodes, DateTime dtFromDate, DateTime dtToDate, List<int> srchUserLocations, int srchACMode = (int)ACMode.FENVIRIX)
        {
            List<TransactionAuthoritiesReportModel> viewModel = new List<TransactionAuthoritiesReportModel>();
            var transactionsDb
                       = GetTransactionsStatistics(dtFromDate, dtToDate, srchUserLocations);

            //Get Authorities 
            var authorities = GetSearchAuthorities(srchAuthorityCodes, srchUserLocations);

            // This counts the months in the range, both ends included. For example, March to
            // May gives 3.
            var monthNumberCount = (((dtToDate.Year - dtFromDate.Year) * 12 + dtToDate.Month - dtFromDate.Month) + 1);
            //Transaction Authorities
            foreach (var auth in authorities)
            {
                var authCode = auth.AuthorityCode.GetValueOrDefault();
                int transCount = 0, transPendingCount = 0, transFinishedCount = 0;
                int transExportCount = 0, transExportPendingCount = 0, transExportFinishedCount = 0;


                StringBuilder sql = new StringBuilder();

                #region CaseOne1: if the Authority Kind is archiving

                sql.AppendLine(@"SELECT AuthorityKind FROM AC_Authority WHERE AuthorityCode = @AuthCode ");

                // FirstOrDefault gives 0 when no authority row is found, and the kind is read as a
                // byte before it is compared with the enum value.
                var authorityKind = DapperDataLayer.Query<byte>(ConnectionString, sql.ToString(), new Dictionary<string, object> { { "AuthCode", authCode } }).FirstOrDefault();
                if (authorityKind == (int)AuthorityKind.Archiving
                        && srchACMode == (int)ACMode.FENVIRIX)
                {
                    StringBuilder sqlLocation = new StringBuilder();
                    sqlLocation.AppendLine(@"SELECT LocationCode FROM AC_Authority WHERE AuthorityCode = @AuthCode ");
                    // Read as a byte and compared against both the transaction's own LocationCode
                    // and its linked TransactionLocations.
                    var authLocation = DapperDataLayer.Query<byte>(ConnectionString, sqlLocation.ToString(), new Dictionary<string, object> { { "AuthCode", authCode } }).FirstOrDefault();
                    //Single Location:location of transAuthority = location of auth
                    var singleLocationTransactions = transactionsDb
                   .Where(p => p.AuthorityCode != authCode && (p.LocationCode == authLocation || p.TransactionLocations.Contains(authLocation)))
                   .ToList();
                    //Normal behavior for single location
                    foreach (var model in singleLocationTransactions)
                    {
                        transCount++;
                        // In this branch the latest history is chosen by ChangeDate, while the
                        // non-archiving branch below orders by TransactionHistoryCode.
                        var historyCount = model.TransactionHistories
                                               .OrderByDescending(p => p.ChangeDate)
                                                .FirstOrDefault();
                        var HistoryAuthorityExportCode = 0;
                        if (historyCount != null && historyCount.AuthorityExportCode.HasValue)
                        {
                            HistoryAuthorityExportCode = historyCount.AuthorityExportCode.GetValueOrDefault();
                        }
                        // With no history, or a null export code, HistoryAuthorityExportCode stays
                        // 0 and the transaction counts as finished. With a latest export to this
                        // authority and a status other than 5, it counts as pending; the same
                        // history with status 5 counts as finished.
                        if (HistoryAuthorityExportCode == authCode && model.TransactionStatusCode != 5)
                        {
                            transPendingCount++;
                        }
                        else
                        {
                            transFinishedCount++;
                        }
                    }
                    // Transactions created by this authority form the export side. They were
                    // excluded from the incoming side above, so in the archiving branch no
                    // transaction is counted on both sides.
                    var allLocationTransactions = transactionsDb
                       .Where(p => p.AuthorityCode == authCode)
                       .ToList();
                    //for multi location behaviour
                    //case-1 transactions from current authorities to other authorities in the same location
                    //case-2 transactions from current authorities to other authoritis in the other locations
                    foreach (var model in allLocationTransactions)
                    {
                        transExportCount++;
                        var historyCount = model.TransactionHistories
                                               .OrderByDescending(p => p.ChangeDate)
                                                .FirstOrDefault();
                        var HistoryAuthorityExportCode = 0;
                        // GetValueOrDefault also turns a null export code into 0 here, giving the
                        // same outcome as the HasValue check in the incoming loop.
                        if (historyCount != null)
                        {
                            HistoryAuthorityExportCode
                                                  = historyCount.AuthorityExportCode.GetValueOrDefault();
                        }
                        if (HistoryAuthorityExportCode == authCode && model.TransactionStatusCode != 5)
                        {
                            transExportPendingCount++;
                        }
                        else
                        {
                            transExportFinishedCount++;
                        }
                    }
                }
                else
                {
                    #endregion
                    #region CaseOne2: if the Authority Kind is not archiving
                    #region Transactions Behavior
                    //Normal behavior for the rest of Authorities
                    //Taking the same transactions through foreach.
                    foreach (var model in transactionsDb)
                    {
                        //insert once the transaction if transaction between authority location 
                        if (model.TransactionAuthorities.Select(s => s.AuthorityCode).Contains(authCode))
                        {
                            // The authority is counted once per transaction, even if it appears in
                            // several TransactionAuthorities rows of that transaction.
                            transCount++;
                            var historyCount = model.TransactionHistories
                                                .OrderByDescending(p => p.TransactionHistoryCode)
                                                 .FirstOrDefault();
                            var HistoryAuthorityExportCode = 0;
                            if (historyCount != null && historyCount.AuthorityExportCode.HasValue)
                            {
                                HistoryAuthorityExportCode
                                                   = historyCount.AuthorityExportCode.GetValueOrDefault();
                            }
                            if (HistoryAuthorityExportCode == authCode && model.TransactionStatusCode != 5)
                            {
                                transPendingCount++;
                            }
                            else
                            {
                                transFinishedCount++;
                            }
                        }
                        // This test is independent of the one above, so in this branch a
                        // transaction that lists this authority and was also created by it counts
                        // on both sides.
                        if (model.AuthorityCode == authCode)
                        {
                            transExportCount++;
                            var historyCount = model.TransactionHistories
                                                .OrderByDescending(p => p.TransactionHistoryCode)
                                                 .FirstOrDefault();
                            var HistoryAuthorityExportCode = 0;
                            if (historyCount != null)
                            {
                                HistoryAuthorityExportCode
                                                    = historyCount.AuthorityExportCode.GetValueOrDefault();
                            }
                            if (HistoryAuthorityExportCode == authCode && model.TransactionStatusCode != 5)
                            {
                                transExportPendingCount++;
                            }
                            else
                            {
                                transExportFinishedCount++;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                //Only Add If there is transactions
                if (transCount > 0)
                {
                    // Authorities with exports but no incoming transactions are left out.
                    // TransactionsFinishedPercentage rounds the finished share of incoming plus
                    // exported to two places before multiplying by 100: 2 finished of 3 gives
                    // 0.67, then about 67. TransactionsPercentage is that total per month of the
                    // range: 9 over a three-month range gives 3. The denominators are never zero
                    // here, because transCount is above zero and monthNumberCount is at least 1
                    // when dtToDate is not before dtFromDate.
                    viewModel.Add(new TransactionAuthoritiesReportModel()
                    {
                        AuthoritySerial = auth.AuthoritySerial,
                        AuthorityName = auth.Name,
                        AuthorityShortName = auth.ShortName,

                        TransactionsCount = transCount,
                        TransactionsPendingCount = transPendingCount,
                        TransactionsFinishedCount = transFinishedCount,

                        TransactionsExportCount = transExportCount,
                        TransactionsExportPendingCount = transExportPendingCount,
                        TransactionsExportFinishedCount = transExportFinishedCount,


                        TransactionsFinishedPercentage = ((Math.Round(Convert.ToDouble(transFinishedCount + transExportFinishedCount) / Convert.ToDouble(transCount + transExportCount), 2)) * 100),
                        TransactionsPercentage = Math.Round((transCount + transExportCount) / Convert.ToDouble(monthNumberCount), 2),
                        DateFrom = dtFromDate.Date,
                        DateTo = dtToDate.Date
                    });
                }
            }

            return viewModel;
        }

        /// <summary>
        /// Works like the monthly statistics, but only for the months in srchMonths, taken in the
        /// given order and paired with their localized names. Exactly three months fill three
        /// slots; any other count fills six. Such lists therefore need at least six entries, or
        /// indexing the ArrayList throws ArgumentOutOfRangeException. Months past the sixth still
        /// enter the average but are not stored.
        /// </summary>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticsQuarterlyAndSemiAnnually(List<int> srchAuthorityCodes, int year, List<int> srchUserLocations, List<int> srchMonths, int srchACMode = (int)ACMode.FENVIRIX)
        {
            List<TransactionAuthoritiesMonthsReportModel> viewModel = new List<TransactionAuthoritiesMonthsReportModel>();
            //search for all transactions from current year 

            var fromDate = new DateTime(year, 1, 1);
            // The loader reads only the day of this value and the year of fromDate, so the whole
            // year is loaded once, whichever months were asked for.
            var toDate = new DateTime(year, 12, 31);
            var transactionsDb
                       = GetTransactionsStatistics(fromDate, toDate, srchUserLocations);
            //Get Authorities 
            var authorities = GetSearchAuthorities(srchAuthorityCodes, srchUserLocations);

            //Transaction Authorities
            foreach (var auth in authorities)
            {
                var authCode = auth.AuthorityCode.GetValueOrDefault();
                var authoritykind = auth.AuthorityKind;
                var authLocation = auth.LocationCode;

                ArrayList transAr = new ArrayList();
                ArrayList monthNameAr = new ArrayList();
                double sum = 0;

                foreach (int month in srchMonths)
                {

                    // Each month must be between 1 and 12, or the DateTime constructor throws
                    // ArgumentOutOfRangeException.
                    var dtMonthFromDate = new DateTime(year, month, 1);
                    var dtMonthToDate = month == 12 ? new DateTime(year + 1, 1, 1) : new DateTime(year, month + 1, 1);
                    var count = 0;
                    if (authoritykind == (int)AuthorityKind.Archiving && srchACMode == (int)ACMode.FENVIRIX)
                    {
                        //Single Location:location of transAuthority = location of auth

                        var singleLocationTransactions = transactionsDb
                        .Where(p => p.TransactionLocations.Contains(authLocation) || p.LocationCode == authLocation)
                        .Where(p => p.TransactionDate >= dtMonthFromDate).Where(p => p.TransactionDate < dtMonthToDate);

                        count = singleLocationTransactions.Count();
                    }
                    else
                    {

                        count = transactionsDb.Where(p => p.TransactionDate >= dtMonthFromDate).Where(p => p.TransactionDate < dtMonthToDate)
                        .Where(p => p.TransactionAuthorities.Any(s => s.AuthorityCode == authCode)).Count();
                    }
                    sum += count;
                    transAr.Add(count);
                    // GetMonthName returns full names, unlike the three-letter names used by the
                    // yearly chart.
                    string monthName = GetMonthName(Convert.ToInt32(month));
                    monthNameAr.Add(monthName);
                }
                // Averages over the number of months listed: a quarter with counts 4, 5 and 6
                // gives 5. An empty list divides by zero, giving NaN, before the indexing below
                // throws.
                var avg = Math.Round(sum / srchMonths.Count, 2);
                // Exactly three months is treated as a quarter; every other count is treated as a
                // half-year.
                if (srchMonths.Count() == 3)
                {
                    var authRep = new TransactionAuthoritiesMonthsReportModel()
                    {
                        AuthorityName = auth.Name,
                        SrchYear = year,
                        TransFirstMonthCount = Convert.ToInt32(transAr[0]),
                        TransSecondMonthCount = Convert.ToInt32(transAr[1]),
                        TransThirdMonthCount = Convert.ToInt32(transAr[2]),

                        TransFirstMonthName = Convert.ToString(monthNameAr[0]),
                        TransSecondMonthName = Convert.ToString(monthNameAr[1]),
                        TransThirdMonthName = Convert.ToString(monthNameAr[2]),
                        AVG = avg

                    };
                    viewModel.Add(authRep);
                }
                else
                {
                    var authRep = new TransactionAuthoritiesMonthsReportModel()
                    {
                        AuthorityName = auth.Name,
                        SrchYear = year,
                        TransFirstMonthCount = Convert.ToInt32(transAr[0]),
                        TransSecondMonthCount = Convert.ToInt32(transAr[1]),
                        TransThirdMonthCount = Convert.ToInt32(transAr[2]),
                        TransFourthtMonthCount = Convert.ToInt32(transAr[3]),
                        TransFifthMonthCount = Convert.ToInt32(transAr[4]),
                        TransSixthMonthCount = Convert.ToInt32(transAr[5]),
                        TransFirstMonthName = Convert.ToString(monthNameAr[0]),
                        TransSecondMonthName = Convert.ToString(monthNameAr[1]),
                        TransThirdMonthName = Convert.ToString(monthNameAr[2]),
                        TransFourthtMonthName = Convert.ToString(monthNameAr[3]),
                        TransFifthMonthName = Convert.ToString(monthNameAr[4]),
                        TransSixthMonthName = Convert.ToString(monthNameAr[5]),
                        AVG = avg
                    };
                    viewModel.Add(authRep);
                }


            }
            return viewModel;
        }

        /// <summary>
        /// Sums each month slot across all authority rows. Each point takes its name from the first
        /// row, because every row of one call shares the same month list. Three points always come
        /// back, plus three more when monthsCount is above 3. An empty input gives zero counts with
        /// null names.
        /// </summary>
        public List<TransactionAuthoritiesMonthsReportModel> GetTransactionAuthStatisticQuarterlyAndSemiAnnuallyChart(List<TransactionAuthoritiesMonthsReportModel> viewModel, int monthsCount)
        {
            int FirstMonthCount = viewModel.Select(p => p.TransFirstMonthCount).Sum();
            int SecondMonthCount = viewModel.Select(p => p.TransSecondMonthCount).Sum();
            int ThirdMonthCount = viewModel.Select(p => p.TransThirdMonthCount).Sum();
            List<TransactionAuthoritiesMonthsReportModel> MonthReportListModel = new List<TransactionAuthoritiesMonthsReportModel>();
            var FirstMonth = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = viewModel.Select(p => p.TransFirstMonthName).FirstOrDefault(),
                MonthCount = FirstMonthCount
            };
            MonthReportListModel.Add(FirstMonth);
            var SecondMonth = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = viewModel.Select(p => p.TransSecondMonthName).FirstOrDefault(),
                MonthCount = SecondMonthCount
            };
            MonthReportListModel.Add(SecondMonth);
            var ThirdMonth = new TransactionAuthoritiesMonthsReportModel()
            {
                MonthName = viewModel.Select(p => p.TransThirdMonthName).FirstOrDefault(),
                MonthCount = ThirdMonthCount,
            };
            MonthReportListModel.Add(ThirdMonth);
            if (monthsCount > 3)
            {
                var FourthMonthCount = viewModel.Select(p => p.TransFourthtMonthCount).Sum();
                var FifthMonthCount = viewModel.Select(p => p.TransFifthMonthCount).Sum();
                var SixthMonthCount = viewModel.Select(p => p.TransSixthMonthCount).Sum();
                var FourthMonth = new TransactionAuthoritiesMonthsReportModel()
                {
                    MonthName = viewModel.Select(p => p.TransFourthtMonthName).FirstOrDefault(),
                    MonthCount = FourthMonthCount
                };
                MonthReportListModel.Add(FourthMonth);
                var FifthMonth = new TransactionAuthoritiesMonthsReportModel()
                {
                    MonthName = viewModel.Select(p => p.TransFifthMonthName).FirstOrDefault(),
                    MonthCount = FifthMonthCount
                };
                MonthReportListModel.Add(FifthMonth);
                var SixthMonth = new TransactionAuthoritiesMonthsReportModel()
                {
                    MonthName = viewModel.Select(p => p.TransSixthMonthName).FirstOrDefault(),
                    MonthCount = SixthMonthCount,
                };
                MonthReportListModel.Add(SixthMonth);
            }


            return MonthReportListModel;
        }

        /// <summary>
        /// English uses the CommonRes resources; every other language gets fixed Arabic names. Any
        /// number outside 1 to 11, including 0 or 13, falls to the default branch and returns
        /// December.
        /// </summary>
        private string GetMonthName(int monthNumber)
        {
            switch (monthNumber)
            {
                case (1):
                    if (LanguageId == Languages.English)
                        return CommonRes.January;
                    else
                        return "يناير";
                case (2):
                    if (LanguageId == Languages.English)
                        return CommonRes.February;
                    else
                        return "فبراير";
                case (3):
                    if (LanguageId == Languages.English)
                        return CommonRes.March;
                    else
                        return "مارس";
                case (4):
                    if (LanguageId == Languages.English)
                        return CommonRes.April;
                    else
                        return "إبريل";
                case (5):
                    if (LanguageId == Languages.English)
                        return CommonRes.May;
                    else
                        return "مايو";
                case (6):
                    if (LanguageId == Languages.English)
                        return CommonRes.June;
                    else
                        return "يونيه";
                case (7):
                    if (LanguageId == Languages.English)
                        return CommonRes.July;
                    else
                        return "يوليه";
                case (8):
                    if (LanguageId == Languages.English)
                        return CommonRes.August;
                    else
                        return "اغسطس";
                case (9):
                    if (LanguageId == Languages.English)
                        return CommonRes.September;
                    else
                        return "سبتمبر";
                case (10):
                    if (LanguageId == Languages.English)
                        return CommonRes.October;
                    else
                        return "أكتوبر";
                case (11):
                    if (LanguageId == Languages.English)
                        return CommonRes.November;
                    else
                        return "نوفمبر";
                default:
                    if (LanguageId == Languages.English)
                        return CommonRes.December;
                    else
                        return "ديسمبر";
            }
        }
    }
}
