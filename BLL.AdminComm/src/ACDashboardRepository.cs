/*
 * Builds dashboard figures about transactions: status breakdowns, splits between transactions held
 * by the caller and by others, enquiry counts, per-authority totals and per-month counts. Results
 * are lists of TransactionStatistic, TransactionAuthoritiesReportModel or ChartModel entries with
 * a count, a fraction rounded to two decimals, a color and a category localized from LanguageId.
 * One AdminCommEntities context is created in the constructor, shared by every query here, and
 * released by Dispose. For pending figures, GetPendingTransactions picks candidate transactions by
 * authority kind and mode, and the five-argument PendingAuthorityCode decides who holds each one.
 * Date-range reports go through the private GetTransactionsStatistics overload and the
 * two-argument PendingAuthorityCode, which reads only the latest history row.
 */
using System;
using System.Data.Entity;
using System.Linq;
using BLL.AdminComm;
using BLL.Base;
using Models.AdminComm;
using System.Collections.Generic;
using Models.Base;
using System.Data;
using DAL.AdminComm;
using Models.Dashboard;

namespace BLL.AdminComm
{
    /// <summary>
    /// Owns a database context, so each instance should be disposed once the dashboard figures are
    /// read; AuthorityRepository and TransactionRepository instances are built on demand from the
    /// same ConnectionString and LanguageId.
    /// </summary>
    public class ACDashboardRepository : BaseRepository, IDisposable
    {
        /// <summary>
        /// Set on the first Dispose call so that later calls skip releasing the context again.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Every query in this class runs through this single context, including the
        /// per-transaction lookups made inside loops.
        /// </summary>
        private readonly AdminCommEntities dbContext = null;

        public ACDashboardRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // Uses the same connection string that is handed to the base class and later passed on
            // to the other repositories.
            this.dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// With disposing true the context is released; with false only the flag is set, so managed
        /// objects are left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed == false)
            {
                if (disposing)
                {
                    this.dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        /// <summary>
        /// Declared with new, so it hides the base Dispose: a call made through a
        /// BaseRepository-typed reference reaches the base method, not this one.
        /// </summary>
        public new void Dispose()
        {
            this.Dispose(true);
            // Dispose has already done the cleanup, so the runtime is told not to run a finalizer
            // for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns transactions in status 4 or 7 that belong to one of the given authorities or are
        /// linked to one through AC_TransactionAuthority, oldest TransactionDate first. InOutType
        /// is 1 when the owner is in the list and 2 when the match came only through a link.
        /// Example: with list [10], a transaction owned by 10 gets 1, and one owned by 20 with a
        /// link row for 10 gets 2. An empty list matches nothing and gives an empty result.
        /// </summary>
        public List<TransactionModel> GetActiveInOutTransactions(List<int> myAuthoritiesIdz)
        {
            // Kept as an IQueryable, not materialized, so EF folds it into the main query as a
            // subquery instead of running a separate round trip.
            IQueryable<int> transIdz = this.dbContext.AC_TransactionAuthority.Where(p => myAuthoritiesIdz.Contains(p.AuthorityCode)).Select(p => p.TransactionCode).Distinct();
            return this.dbContext.AC_Transaction.Where(p => p.TransactionStatusCode == 4 || p.TransactionStatusCode == 7).Where(p =>
                    myAuthoritiesIdz.Contains(p.AuthorityCode) || transIdz.Contains(p.TransactionCode)).Select(p => new TransactionModel
                    {
                        TransactionCode = p.TransactionCode,
                        TransactionSerial = p.TransactionSerial,
                        TransactionYear = p.TransactionYear,
                        AuthoritySerial = p.AuthoritySerial,
                        Subject = p.Subject,
                        TransactionDate = p.TransactionDate,
                        LocationCode = p.LocationCode,
						InOutType = myAuthoritiesIdz.Contains(p.AuthorityCode)? (byte)1 : (byte)2
						
                    }).OrderBy(p=>p.TransactionDate).ToList();
        }

        /// <summary>
        /// Builds the status pie for one authority. A null code returns an empty list. Otherwise
        /// the result has one entry for every row of AC_TransactionStatus except status 5, with
        /// count 0 and value 0 for statuses that have no transactions. Example: groups status 4 = 3
        /// and status 7 = 1 give a total of 4, so status 4 gets 0.75, status 7 gets 0.25 and the
        /// rest get 0. When the total is 0 the list stays empty.
        /// </summary>
        public List<TransactionStatistic> GetTransactionsStatistics(int? authorityCode,int acMode,byte locationCode)
        {
            List<TransactionStatistic> list =  new List<TransactionStatistic>();
            if (authorityCode == null)
                return list;

            // Single throws if no authority row, or more than one, matches the code.
            var authority = this.dbContext.AC_Authority.Single(p => p.AuthorityCode == authorityCode);
            int authCode = authorityCode.GetValueOrDefault();
            List<TransactionModel> transactions;

            // Ministry Secretary(Master Mode)
            if(authority.AuthorityKind == 2 && acMode == (int)ACMode.Master)
            {
                // In Master mode, a kind-2 authority sees every transaction of the location,
                // either as its primary location or through AC_TransactionLocations, regardless of
                // owning authority. Status 5 is excluded, and status 1 counts only for the
                // caller's own transactions.
                transactions = this.dbContext.AC_Transaction
                .Where(p=>p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s=>s.LocationCode).Contains(locationCode))
                .Where(p=> p.TransactionStatusCode != 5 && (p.TransactionStatusCode != 1 || p.AuthorityCode == authCode))
                .GroupBy(p => p.TransactionStatusCode)
                .Select(g => new TransactionModel
                  {
                      TransactionsCount = g.Count(),
                      TransactionStatusCode = g.Key
                  }).ToList();
            }
            else
            {
                // Because && binds tighter than ||, this reads as (owned by the authority and not
                // status 5) or (linked to it and in status 4 or 7). Linked transactions in other
                // statuses are left out.
                transactions = this.dbContext.AC_Transaction
                .Where(p => p.AuthorityCode == authCode && p.TransactionStatusCode != 5 || p.AC_TransactionAuthorities.Select(s=>s.AuthorityCode).Contains(authCode) && (p.TransactionStatusCode == 4 || p.TransactionStatusCode == 7))
                .GroupBy(p => p.TransactionStatusCode)
                .Select(g => new TransactionModel
                {
                    TransactionsCount = g.Count(),
                    TransactionStatusCode = g.Key
                }).ToList();   
            }

            // Sums the per-status group counts. This is the denominator for every percentage
            // below.
            int? totalCount = transactions.Sum(p => p.TransactionsCount);
            if (totalCount > 0)
            {
                // Statuses are read from the database, so a status row added there shows up as a
                // zero entry without a code change.
                foreach (var transStatus in this.dbContext.AC_TransactionStatus.Where(p=>p.TransactionStatusCode != 5))
                {
                    int count = 0;
                    double percentage = 0;
                    // The groups are keyed by status, so at most one element matches and
                    // SingleOrDefault cannot throw here.
                    var trans = transactions.SingleOrDefault(p => p.TransactionStatusCode == transStatus.TransactionStatusCode);
                    if (trans != null)
                    {
                        count = trans.TransactionsCount;
                        // Rounded to two decimals, so the values may not add up to exactly 1;
                        // three equal groups give 0.33 each.
                        percentage = Math.Round((double)trans.TransactionsCount / (double)totalCount, 2);
                    }

                    // The category uses the status's Arabic or English name, depending on
                    // LanguageId.
                    list.Add(new TransactionStatistic
                    {
                        count = count,
                        value = percentage,
                        color = transStatus.StatusColor,
                        category = (LanguageId == Languages.Arabic)? transStatus.Arabic_Name : transStatus.Name
                    });
                }
            }

            return list;
        }

        /// <summary>
        ///  حالات الإستفسارات
        /// </summary>
        public List<TransactionStatistic> GetTransEnquiryForReply(TransactionSearch search, int CeoUserCode, int? userCode )
        {
            // The result holds up to three entries (pending, closed, open). Entries with a zero
            // count are left out, so an empty list means there were no enquiries.
            List<TransactionStatistic> list = new List<TransactionStatistic>();
            // Built with this repository's connection string and language, so the search runs
            // against the same database.
            TransactionRepository transactionRepository = new TransactionRepository(this.ConnectionString, this.LanguageId);
            // First pass runs the caller's search as given; its results feed the closed and open
            // counts.
            List<AC_TransactionEnquiry> transactions = transactionRepository.GetTransEnquiryForReplySearch(search, CeoUserCode,userCode).ToList();
            // Changes the caller's search object, and the flag is still true when this method
            // returns. The second pass reuses the same object with only this flag changed.
            search.SrchIsHavePending = true;
            List<AC_TransactionEnquiry> transactionsPending = transactionRepository.GetTransEnquiryForReplySearch(search, CeoUserCode, userCode).ToList();
            if (transactionsPending.Count > 0)
            {
                // Every percentage here is divided by the sum of both list counts. Example: 2
                // pending plus 6 others (4 closed, 2 open) gives 0.25, 0.5 and 0.25.
                list.Add(new TransactionStatistic
                {
                    count = transactionsPending.Count,
                    value = Math.Round((double)transactionsPending.Count / (double)(transactions.Count + transactionsPending.Count), 2),
                    color = "#9D0000",
                    category = (LanguageId == Languages.Arabic) ? "الإستفسارات المعلقة عندي" : "Enquiry Pending from me",
                    FieldCode = (int)EnumTransactionStatistics.PENDING
                });
            }
            // Closed and open split the first list by Status, so each enquiry from the first pass
            // falls into exactly one of the two.
            int closedCount = transactions.Where(x => x.Status == (int)EnquiryStatus.Closed).Count();
            if (closedCount > 0)
            {
                list.Add(new TransactionStatistic
                {
                    count = closedCount,
                    value = Math.Round((double)closedCount / (double)(transactions.Count + transactionsPending.Count), 2),
                    color = "#0000C4",
                    category = (LanguageId == Languages.Arabic) ? "الإستفسارات المغلقة" : "Closed Enquiry",
                    FieldCode = (int)EnumTransactionStatistics.ENQUIRYCLOSED
                });
            }

            int openCount = transactions.Where(x => x.Status != (int)EnquiryStatus.Closed).Count();
            if (openCount > 0)
            {
                list.Add(new TransactionStatistic
                {
                    count= openCount,
                    value = Math.Round((double)openCount / (double)(transactions.Count + transactionsPending.Count), 2),
                    color = "#5cb85c",
                    category = (LanguageId == Languages.Arabic) ? "الإستفسارات المفتوحة" : "Open Enquiry",
                    FieldCode = (int)EnumTransactionStatistics.OPENENQUIRY
                });
            }

            return list;
        }

        /// <summary>
        ///  تعاملات معلقة
        /// </summary>
        public List<TransactionStatistic> GetTransactionsPending(int? authorityCode, int acAuthorityCode, int ceoAuthorityCode,int acMode,byte locationCode,bool isPendingOnOneAuthority)
        {
            List<TransactionStatistic> list = new List<TransactionStatistic>();
            if (authorityCode == null)
                return list;
            List<TransactionModel> transactions = GetPendingTransactions(authorityCode, acMode, locationCode);
            int countPendingManagement = 0;
            int countPendingOthers = 0;

            foreach (var transaction in transactions)
            {
                // Runs one or more queries per transaction, so the cost grows with the number of
                // candidates.
                int pendingAuthCode = PendingAuthorityCode(transaction, authorityCode.GetValueOrDefault(), acAuthorityCode, ceoAuthorityCode, isPendingOnOneAuthority);
                // Any result other than the caller's own code, including 0 from an unresolved
                // lookup, counts as pending with others.
                if (pendingAuthCode == authorityCode)
                    countPendingManagement++;
                else
                    countPendingOthers++;
            }

            if (countPendingManagement > 0 || countPendingOthers > 0)
            {
                list.Add(new TransactionStatistic
                {
                    count = countPendingManagement,
                    value = Math.Round((double)countPendingManagement / (double)(countPendingManagement + countPendingOthers), 2),
                    color = "#DA5430",
                    category = (LanguageId == Languages.Arabic) ? "معلقة عندي" : "Pending from me",
                    FieldCode = (int)EnumPendingTransactionsStatistics.PENDINGFROME
                });

                list.Add(new TransactionStatistic
                {
                    count = countPendingOthers,
                    value = Math.Round((double)countPendingOthers / (double)(countPendingManagement + countPendingOthers), 2),
                    color = "#5cb85c",
                    category = (LanguageId == Languages.Arabic) ? "معلقة عند آخرين" : "Pending from others",
                    FieldCode = (int)EnumPendingTransactionsStatistics.PENDINGFROMOTHERS
                });
            }

            return list;
        }

        /// <summary>
        /// Picks candidate pending transactions by authority kind and mode. Single throws if the
        /// authority row is missing. Kind 1 takes its own transactions except statuses 1 and 5,
        /// linked ones in status 4 or 7, and also every status-3 transaction of any authority. Kind
        /// 2 in Master mode takes everything at the location except statuses 1 and 5. Any other
        /// combination takes the kind-1 set without the status-3 clause.
        /// </summary>
        private List<TransactionModel> GetPendingTransactions(int? authorityCode, int acMode,byte locationCode)
        {
            int authCode = authorityCode.GetValueOrDefault();
            var kind = this.dbContext.AC_Authority.Single(p => p.AuthorityCode == authCode).AuthorityKind;
            IQueryable<AC_Transaction> transactions;
            if (kind == 1)
            {
                transactions = this.dbContext.AC_Transaction.Where(p => p.AuthorityCode == authCode && p.TransactionStatusCode != 5 && p.TransactionStatusCode != 1
                    || (p.AC_TransactionAuthorities.Select(s=>s.AuthorityCode).Contains(authCode) && (p.TransactionStatusCode == 4 || p.TransactionStatusCode == 7))
                    || (p.TransactionStatusCode == 3)).AsQueryable();
            }
            else if (kind == 2 && acMode == (int)ACMode.Master)
            {
                transactions =
                    this.dbContext.AC_Transaction
                    .Where(p => p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s=>s.LocationCode).Contains(locationCode))
                    .Where(p => p.TransactionStatusCode != 5 && p.TransactionStatusCode != 1)
                    ;
            }
            else
            {
                transactions = this.dbContext.AC_Transaction.Where(p => p.AuthorityCode == authCode && p.TransactionStatusCode != 5 && p.TransactionStatusCode != 1
                    || (p.AC_TransactionAuthorities.Select(s=>s.AuthorityCode).Contains(authCode) && (p.TransactionStatusCode == 4 || p.TransactionStatusCode == 7)))
                    .AsQueryable();
            }

            // Projected in SQL into display models. Comment takes the note with the highest
            // TransactionNoteCode and is null when the transaction has no notes; the names follow
            // LanguageId.
            return transactions.Select(p => new TransactionModel()
            {
                TransactionStatusCode = p.TransactionStatusCode,
                AuthorityCode = p.AuthorityCode,
                TransactionCode = p.TransactionCode,
                TransactionSerial = p.TransactionSerial,
                TransactionYear = p.TransactionYear,
                AuthoritySerial = p.AuthoritySerial,
                TransactionDate = p.TransactionDate,
                Subject = p.Subject,
                PriorityDegreeName = this.LanguageId == Languages.Arabic ? p.AC_PriorityDegree.Arabic_Name : p.AC_PriorityDegree.Name,
                TransactionStatusName = this.LanguageId == Languages.Arabic ? p.AC_TransactionStatus.Arabic_Name : p.AC_TransactionStatus.Name,
                StatusColor = p.AC_TransactionStatus.StatusColor,
                IsExternal = p.IsExternal,
                PriorityDegree = new PriorityDegreeModel()
                {
                    DegreeColor = p.AC_PriorityDegree.DegreeColor
                },
                AuthorityName = this.LanguageId == Languages.Arabic ? p.AC_AuthorityRelease.Arabic_Name : p.AC_AuthorityRelease.Name,
                LocationCode = p.LocationCode,
                Comment = p.AC_TransactionNotes.OrderByDescending(o => o.TransactionNoteCode).Select(o => o.Note).FirstOrDefault()
            }).ToList();
        }

        /// <summary>
        /// Returns the authority code that currently holds a transaction. When
        /// isPendingOnOneAuthority is set, the latest history row by ChangeDate decides if it has
        /// an export code. Otherwise the transaction status decides, and after that the latest
        /// reply in which authCode is the author or the export target. Example: status 4, no such
        /// reply, and the caller has a NeedReply link, so the result is authCode. Without that link
        /// the result is 0.
        /// </summary>
        public int PendingAuthorityCode(TransactionModel transaction, int authCode, int acAuthorityCode, int ceoAuthorityCode, bool isPendingOnOneAuthority)
        {
            if(isPendingOnOneAuthority)
            {
                AC_TransactionHistory lastTransHistory = this.dbContext.AC_TransactionHistory
                    .Where(p => p.TransactionCode == transaction.TransactionCode)
                    .OrderByDescending(p => p.ChangeDate)
                    .FirstOrDefault();
                // With no history row, or a row without AuthorityExportCode, the status-based
                // rules below decide.
                if(lastTransHistory != null)
                {
                    if (lastTransHistory.AuthorityExportCode.HasValue)
                        return lastTransHistory.AuthorityExportCode.GetValueOrDefault();
                }
            }
            /// 1 : EarlyState
            /// 6 : Referrence

            if (transaction.TransactionStatusCode == (int)TransactionStatus.EarlyState || transaction.TransactionStatusCode ==(int)TransactionStatus.Referrence)
            {
                return transaction.AuthorityCode;
            }
            else
            {
                /// 2 : RejectByACManager
                if (transaction.TransactionStatusCode == (int)TransactionStatus.RejectByACManager)
                {
                    return acAuthorityCode;
                }
                else
                {
                    /// 3 : RejectByCEO
                    if (transaction.TransactionStatusCode == (int)TransactionStatus.RejectByCEO)
                    {
                        return ceoAuthorityCode;
                    }
                    else
                    {
                        // Only replies in which the given authority is the author or the export
                        // target are considered, and the newest by CreationDate wins.
                        var transReply = this.dbContext.AC_TransactionReply.Where(p => p.TransactionCode == transaction.TransactionCode &&
                                                                                 (p.AuthorityCode == authCode || p.ExportAuthorityCode == authCode))
                                                                                 .OrderByDescending(p => p.CreationDate).FirstOrDefault();
                        if (transReply != null)
                        {
                            // Reply statuses use the same mapping as transaction statuses: early
                            // state or referral goes to the reply's author, and a rejection goes
                            // to the admin-comm or CEO authority.
                            if (transReply.ReplyStatusCode == (int)ReplyStatus.EarlyState || transReply.ReplyStatusCode == (int)ReplyStatus.Referrence)
                            {
                                return transReply.AuthorityCode;
                            }
                            else
                            {
                                /// 2 : RejectByACManager
                                if (transReply.ReplyStatusCode == (int)ReplyStatus.RejectByACManager)
                                {
                                    return acAuthorityCode;
                                }
                                else
                                {
                                    /// 3 : RejectByCEO
                                    if (transReply.ReplyStatusCode == (int)ReplyStatus.RejectByCEO)
                                    {
                                        return ceoAuthorityCode;
                                    }
                                    else
                                    {
                                        // Any other reply status means the reply is waiting on the
                                        // authority it was exported to.
                                        return transReply.ExportAuthorityCode;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // FirstOrDefault over an int projection yields 0 when no NeedReply
                            // link exists for this authority.
                            return this.dbContext.AC_TransactionAuthority.Where(p => p.TransactionCode == transaction.TransactionCode && p.AuthorityCode == authCode && p.NeedReply)
                                .Select(p => p.AuthorityCode).FirstOrDefault();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same classification as GetTransactionsPending, but returns the transaction
        /// models on one side: the PENDINGFROME type gives those the caller holds, and
        /// PENDINGFROMOTHERS gives those held elsewhere. Any other type value gives an empty list.
        /// Each model also gets PendingAuthorityName.
        /// </summary>
        public List<TransactionModel> GetTransactionModelsPending(int? authorityCode, int acAuthorityCode, int ceoAuthorityCode,int acMode,int type,byte locationCode,bool isPendingOnOneAuthority)
        {
            List<TransactionModel> transactions = new List<TransactionModel>();
            if (authorityCode == null)
                return transactions;

            List<TransactionModel> transactionsPending = GetPendingTransactions(authorityCode, acMode, locationCode);
            foreach (var transaction in transactionsPending)
            {
                int pendingAuthorityCode = PendingAuthorityCode(transaction, authorityCode.GetValueOrDefault(), acAuthorityCode, ceoAuthorityCode, isPendingOnOneAuthority);
                bool isPending = pendingAuthorityCode == authorityCode;
                // One extra query per transaction to look up the holder's name.
                var pendingAuthority = this.dbContext.AC_Authority.Where(p => p.AuthorityCode == pendingAuthorityCode)
                    .Select(p => new Models.AdminComm.AuthorityModel()
                {
                    AuthoritySerial = p.AuthoritySerial,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name
                }).FirstOrDefault();
                // When no authority matches, for example a holder code of 0, PendingAuthorityName
                // is left unset.
                if (pendingAuthority != null)
                {
                    if (this.LanguageId == Languages.Arabic)
                    {
                        transaction.PendingAuthorityName = pendingAuthority.Arabic_Name;
                    }
                    else
                    {
                        transaction.PendingAuthorityName = pendingAuthority.Name;
                    }
                }

                // The name is filled for every candidate, but only those matching the requested
                // side are returned.
                if((type == (int)EnumPendingTransactionsStatistics.PENDINGFROME && isPending)
                    || (type == (int)EnumPendingTransactionsStatistics.PENDINGFROMOTHERS && !isPending))
                {
                    transactions.Add(transaction);
                }
            }

            return transactions;
        }

        /// <summary>
        /// Builds three totals (pending, completed, image) over all authorities in the user's
        /// locations, or just the one given when authorityCode is positive. Counts are summed
        /// across authorities, so a transaction with NeedReply links to two authorities is counted
        /// twice. The list always holds three entries, with value 0 when the grand total is 0.
        /// </summary>
        public List<TransactionStatistic> GetTransactionAuthoritiesStatistics(int? authorityCode, DateTime dtFromDate, DateTime dtToDate, List<int> srchUserLocations)
        {
            // Resolves to the private date-range overload, because the DateTime arguments do not
            // fit the public (int?, int, byte) signature.
            List<TransactionModel> transOrg = GetTransactionsStatistics(authorityCode, dtFromDate, dtToDate, srchUserLocations);

            List<TransactionStatistic> list = new List<TransactionStatistic>();
            AuthorityRepository authorityRepository = new AuthorityRepository(this.ConnectionString, this.LanguageId);
            List<AuthorityModel> authorities = authorityRepository.GetAuthoritiesUserLocations(srchUserLocations);
            // A lifted comparison: a null authorityCode compares as false, so null and 0 both keep
            // all authorities.
            if(authorityCode > 0)
            {
                authorities = authorities.Where(p => p.AuthorityCode == authorityCode).ToList();
            }

            int countPending = 0;
            int countFinished = 0;
            int countImage = 0;

            foreach(var auth in authorities)
            {
                int authCode = auth.AuthorityCode.GetValueOrDefault();
                foreach (var trans in transOrg.Where(p=>p.TransactionAuthorities.Select(x=>x.AuthorityCode).Contains(authCode)).ToList())
                {
                    // Pending only when the latest history row exports to this authority and the
                    // status is not 5; everything else, including transactions with no history
                    // row, counts as finished.
                    if (PendingAuthorityCode(trans, authCode) == authCode && trans.TransactionStatusCode != 5)
                    {
                        countPending++;
                    }
                    else
                    {
                        countFinished++;
                    }
                }
                
                // TruncateTime drops the time part, so a send time during the last day of the
                // range is still included.
                var transIdz = dbContext.AC_TransactionAuthorityImage
                   .Where(p => dtFromDate == null || DbFunctions.TruncateTime(p.SendImageDate) >= dtFromDate)
                   .Where(p => dtToDate == null || DbFunctions.TruncateTime(p.SendImageDate) <= dtToDate)
                   .Where(p => p.AuthorityCode == authCode)
                   .Select(p => p.TransactionCode)
                   .Distinct()
                   .ToList();

                // Only image transactions in the searched locations and in status 4 or 7 count.
                // LocationCode is cast to int to match the List<int>.
                countImage += dbContext.AC_Transaction.Where(p => srchUserLocations.Contains((int)p.LocationCode))
                    .Where(p => transIdz.Contains(p.TransactionCode)).Where(p => p.TransactionStatusCode == 4 || p.TransactionStatusCode == 7)
                    .Count();
            }

            int totalCount = countPending + countFinished + countImage;
            list.Add(new TransactionStatistic
            {
                count = countPending,
                value = totalCount > 0 ? Math.Round((double)countPending / (double)totalCount, 2) : 0,
                color = "#9D0000",
                category = Models.AdminComm.Resources.TransactionRes.MsgPendingTransactions,
                FieldCode = 1
            });
            list.Add(new TransactionStatistic
            {
                count = countFinished,
                value = totalCount > 0 ? Math.Round((double)countFinished / (double)totalCount, 2) : 0,
                color = "#0000C4",
                category = Models.AdminComm.Resources.TransactionRes.MsgCompletedTransactions,
                FieldCode = 2
            });
            list.Add(new TransactionStatistic
            {
                count = countImage,
                value = totalCount > 0 ? Math.Round((double)countImage / (double)totalCount, 2) : 0,
                color = "#5cb85c",
                category = Models.AdminComm.Resources.TransactionRes.MsgImageTransaction,
                FieldCode = 3
            });

            return list;
        }

        /// <summary>
        /// Loads transactions with their NeedReply links, leaving out the early-state status. A
        /// null date skips that bound, a null authority skips the authority filter, and an empty
        /// location list matches nothing. The authority filter matches any link, not only NeedReply
        /// links, so the searched authority may be missing from TransactionAuthorities.
        /// </summary>
        private List<TransactionModel> GetTransactionsStatistics(int? authorityCode, DateTime? dtFromDate, DateTime? dtToDate, List<int> srchUserLocations)
        {
            int srchAuthorityCode = authorityCode.GetValueOrDefault();
           
            var transactions = this.dbContext.AC_Transaction.AsQueryable()
            .Where(p => p.TransactionStatusCode != (int)TransactionStatus.EarlyState)
            .Where(p => dtFromDate == null || DbFunctions.TruncateTime(p.TransactionDate) >= dtFromDate)
            .Where(p => dtToDate == null || DbFunctions.TruncateTime(p.TransactionDate) <= dtToDate)
            .Where(p => authorityCode == null || p.AC_TransactionAuthorities.Select(s => s.AuthorityCode).Contains(srchAuthorityCode))
            .Where(p => srchUserLocations.Contains((int)p.LocationCode))
            .Select(p => new TransactionModel
            {
                TransactionStatusCode = p.TransactionStatusCode,
                TransactionCode = p.TransactionCode,
                TransactionDate = p.TransactionDate,
                IsExternal = p.IsExternal,
                TransactionAuthorities = p.AC_TransactionAuthorities.Where(x => x.NeedReply).Select(x => new TransactionAuthorityModel
                {
                    AuthorityCode = x.AuthorityCode,
                    AuthorityName = this.LanguageId == Languages.Arabic ? x.AC_Authority.Arabic_Name : x.AC_Authority.Name
                }).ToList()
            });
            // Materializes everything, so the callers' loops and month counts run in memory.
            return transactions.ToList();
        }

        /// <summary>
        /// Lighter rule used by the date-range reports: returns the export code of the latest
        /// history row by ChangeDate, or 0 when there is no row or it has no export code.
        /// </summary>
        public int PendingAuthorityCode(TransactionModel transaction, int authCode)
        {
            AC_TransactionHistory lastTransHistory = this.dbContext.AC_TransactionHistory
                .Where(p => p.TransactionCode == transaction.TransactionCode)
                .OrderByDescending(p => p.ChangeDate)
                .FirstOrDefault();
            if (lastTransHistory != null)
            {
                if (lastTransHistory.AuthorityExportCode.HasValue)
                    return lastTransHistory.AuthorityExportCode.GetValueOrDefault();
            }
            return 0;
        }

        /// <summary>
        /// Counts, for each requested authority in the user's locations, its NeedReply links on
        /// transactions in the date range. Each authority runs its own full query, and authorities
        /// with zero links are left out. FieldCode carries the authority code. value is not set,
        /// and the colors are random, so they change on every call.
        /// </summary>
        public List<TransactionStatistic> GetTransactionsAuthoritiesPercentageDashboard(List<int?> authorityCodes, DateTime dtFromDate, DateTime dtToDate,
           List<int> srchUserLocations)
        {
            List<TransactionStatistic> transactions = new List<TransactionStatistic>();
            AuthorityRepository authorityRepository = new AuthorityRepository(this.ConnectionString, this.LanguageId);
            // authorityCodes holds nullable ints, which matches the AuthorityModel.AuthorityCode
            // type used in Contains.
            List<AuthorityModel> authorities = authorityRepository.GetAuthoritiesUserLocations(srchUserLocations).Where(p=> authorityCodes.Contains(p.AuthorityCode)).ToList();

            Random rnd = new Random();
            foreach(var auth in authorities)
            {
                int authCode = auth.AuthorityCode.GetValueOrDefault();
                int count = 0;
                count = GetTransactionsStatistics(authCode, dtFromDate, dtToDate, srchUserLocations).SelectMany(x=>x.TransactionAuthorities).Where(s=>s.AuthorityCode == authCode).Count();
                if (count > 0)
                {
                    transactions.Add(new TransactionStatistic
                    {
                        count = count,
                        color = "#" + string.Format("{0:X6}",rnd.Next(0x1000000)),
                        category = this.LanguageId == Languages.Arabic ? auth.Arabic_Name : auth.Name,
                        FieldCode = authCode
                    });
                }
            }
            return transactions;
        }

        /// <summary>
        /// Per-authority form of GetTransactionAuthoritiesStatistics: one row per authority with
        /// its pending, finished and image counts. TransactionsCount is the linked count plus the
        /// image count, and authorities where that sum is 0 get no row.
        /// </summary>
        public List<TransactionAuthoritiesReportModel> GetTransactionAuthoritiesAllStatistics(int? authorityCode, DateTime dtFromDate, DateTime dtToDate, List<int> srchUserLocations)
        {
            List<TransactionModel> transOrg = GetTransactionsStatistics(authorityCode, dtFromDate, dtToDate, srchUserLocations);

            List<TransactionAuthoritiesReportModel> list = new List<TransactionAuthoritiesReportModel>();
            AuthorityRepository authorityRepository = new AuthorityRepository(this.ConnectionString, this.LanguageId);
            List<AuthorityModel> authorities = authorityRepository.GetAuthoritiesUserLocations(srchUserLocations);
            if (authorityCode > 0)
            {
                authorities = authorities.Where(p => p.AuthorityCode == authorityCode).ToList();
            }

            foreach (var auth in authorities)
            {
                int authCode = auth.AuthorityCode.GetValueOrDefault();
                int countPending = 0;
                int countFinished = 0;
                int count = 0;

                foreach (TransactionModel trans in transOrg.Where(x => x.TransactionAuthorities.Select(s=>s.AuthorityCode).Contains(authCode)).ToList())
                {
                    count++;
                    // Same pending rule as the totals report: the latest history row exports here
                    // and the status is not 5.
                    if (PendingAuthorityCode(trans, authCode) == authCode && trans.TransactionStatusCode != 5)
                    {
                        countPending++;
                    }
                    else
                    {
                        countFinished++;
                    }
                }
               
                var transIdzImage = dbContext.AC_TransactionAuthorityImage
                    .Where(p => dtFromDate == null || DbFunctions.TruncateTime(p.SendImageDate) >= dtFromDate)
                    .Where(p => dtToDate == null || DbFunctions.TruncateTime(p.SendImageDate) <= dtToDate)
                    .Where(p => p.AuthorityCode == authCode)
                    .Select(p => p.TransactionCode)
                    .Distinct()
                    .ToList();

                var imageCount = dbContext.AC_Transaction.Where(p => srchUserLocations.Contains((int)p.LocationCode))
                    .Where(p => transIdzImage.Contains(p.TransactionCode)).Where(p => p.TransactionStatusCode == 4 || p.TransactionStatusCode == 7)
                    .Count();

                // A transaction that is both linked and sent as an image to this authority adds to
                // both parts of the count.
                count = count + imageCount;
                if (count > 0)
                {
                    list.Add(new TransactionAuthoritiesReportModel
                    {
                        TransactionsCount = count,
                        TransactionsPendingCount = countPending,
                        TransactionsFinishedCount = countFinished,
                        TransactionImageCount = imageCount,
                        AuthorityName = (this.LanguageId == Languages.Arabic) ? auth.Arabic_Name : auth.Name
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Returns twelve entries, one per month, zero counts included. The year's transactions are
        /// loaded once, with Dec 31 kept whole by TruncateTime, and then each month is counted in
        /// memory.
        /// </summary>
        public List<ChartModel> GetTransactionAuthStatisticsPerMonth(int year, List<int> srchUserLocations)
        {
            DateTime dtFromDate = new DateTime(year, 1, 1);
            DateTime dtToDate = new DateTime(year, 12, 31);
            var transactions = GetTransactionsStatistics(null, dtFromDate, dtToDate, srchUserLocations);
            List<ChartModel> list = new List<ChartModel>();

            Random rnd = new Random();
            for (var i = 1; i <= 12; i++)
            {
                DateTime dtMonthFromDate = new DateTime(year, i, 1);
                // Half-open month ranges: for month 12 the upper bound is January 1 of the next
                // year, so the last day of each month is counted and no transaction falls into two
                // months.
                DateTime dtMonthToDate = i == 12 ? new DateTime(year + 1, 1, 1) : new DateTime(year, i + 1, 1);
                int count = transactions.Count(p => p.TransactionDate >= dtMonthFromDate && p.TransactionDate < dtMonthToDate);

                ChartModel model = new ChartModel()
                {
                    category = GetMonthName(i),
                    count = count,
                    color = "#" + string.Format("{0:X6}", rnd.Next(0x1000000))
                };

                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// Returns the localized resource name for months 1 to 11. Any other value, including 12, 0
        /// or 13, falls to the default and returns December.
        /// </summary>
        private static string GetMonthName(int monthNumber)
        {
            switch(monthNumber)
            {
                case 1: return Models.Base.Resources.CommonRes.January;
                case 2: return Models.Base.Resources.CommonRes.February;
                case 3: return Models.Base.Resources.CommonRes.March;
                case 4: return Models.Base.Resources.CommonRes.April;
                case 5: return Models.Base.Resources.CommonRes.May;
                case 6: return Models.Base.Resources.CommonRes.June;
                case 7: return Models.Base.Resources.CommonRes.July;
                case 8: return Models.Base.Resources.CommonRes.August;
                case 9: return Models.Base.Resources.CommonRes.September;
                case 10: return Models.Base.Resources.CommonRes.October;
                case 11: return Models.Base.Resources.CommonRes.November;
                default: return Models.Base.Resources.CommonRes.December;
            }
        }
    }
}
