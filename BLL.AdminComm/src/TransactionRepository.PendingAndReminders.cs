/*
 * Works out which authorities a transaction is waiting on, and supplies the data and time
 * arithmetic for a reminder job: a minimal transaction snapshot, the reminder windows converted to
 * minutes, the change date to measure from, and whether the current time falls in the reminder
 * range. It also reads transactions and their history for logging, counts pending transactions per
 * user location, reads and replaces links between related transactions, adds transactions, and
 * rebuilds the extra locations a transaction touches. All queries and writes go through one
 * AdminCommEntities context created in the constructor and released by Dispose. Several write
 * methods also store their SaveChanges count in the shared OperationResult.
 */
namespace BLL.AdminComm {
    #region

    using DAL.AdminComm;
    using Models.AdminComm;
    using Models.Base;
    using Models.Common;
    using Models.Dashboard;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using AutoMapper;

    #endregion

    public partial class TransactionRepository : Base.BaseRepository, Base.IRepository<TransactionModel, int>, IDisposable {
        #region Methods

        /// <summary>
        /// GetPendingAuthorities
        /// </summary>
        /// <param name="transactionCode">transactionCode</param>
        /// <param name="isPendingOnOneAuthority">Pending on one authority</param>
        /// <returns>Authority Models</returns>
        public List<AuthorityModel> GetPendingAuthorities(int transactionCode, bool isPendingOnOneAuthority) {   
            // Codes gathered here may repeat or be empty. Repeats collapse in the final query, and
            // an empty list yields an empty result.
            List<int> authCodes = new List<int>();

            // In single-authority mode only the newest history row counts: the one with the
            // highest TransactionHistoryCode. Its AuthorityExportCode is used if it has one,
            // otherwise nothing is added.
            if (isPendingOnOneAuthority) {
              
                AC_TransactionHistory lastHistory = dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transactionCode).OrderByDescending(p => p.TransactionHistoryCode).FirstOrDefault();
                if (lastHistory != null) {
                    if (lastHistory.AuthorityExportCode != null) {
                        authCodes.Add(lastHistory.AuthorityExportCode.GetValueOrDefault());
                    }
                }
            } else {
                // Only reply-needing authorities and a few reply fields are projected. First
                // throws if the transaction code does not exist.
                TransactionModel transaction = dbContext.AC_Transaction.Where(p => p.TransactionCode == transactionCode).Select(p => new TransactionModel {
                    TransactionStatusCode = p.TransactionStatusCode,
                    AuthorityCode = p.AuthorityCode,
                    LocationCode = p.LocationCode,
                    TransactionAuthorities = p.AC_TransactionAuthorities.Where(x => x.NeedReply).Select(a => new TransactionAuthorityModel {
                        AuthorityCode = a.AuthorityCode,
                        NeedReply = a.NeedReply
                    }).ToList(),
                    TransactionReplies = p.AC_TransactionReplies.Select(r => new TransactionReplyModel {
                        CreationDate = r.CreationDate,
                        ReplyStatusCode = r.ReplyStatusCode,
                        AuthorityCode = r.AuthorityCode,
                        ExportAuthorityCode = r.ExportAuthorityCode
                    }).ToList()
                }).First();
                byte locationCode = transaction.LocationCode;
                // This repository resolves the authority of a given kind at the transaction's
                // location, using this repository's connection string and language.
                AuthorityRepository authorityRepository = new AuthorityRepository(ConnectionString, LanguageId);

                // الرأي الأصيل
                if (transaction.TransactionStatusCode == 6) {
                    // For status 6 the transaction's own AuthorityCode is the pending one, and
                    // replies are not examined.
                    authCodes.Add(transaction.AuthorityCode);
                } else if (transaction.TransactionStatusCode == 2) {
                    // Statuses 2 and 3 ignore replies and resolve one authority by location: kind
                    // 2 for status 2 and kind 1 for status 3.
                    int unitCode = authorityRepository.GetAuthorityByLocationAndKind(locationCode, 2);
                    authCodes.Add(unitCode);
                } else if (transaction.TransactionStatusCode == 3) {
                    int sectorCode = authorityRepository.GetAuthorityByLocationAndKind(locationCode, 1);
                    authCodes.Add(sectorCode);
                } else if (transaction.TransactionReplies.Any()) {
                    // الرأي المرفق  ناقص من
                    foreach (TransactionAuthorityModel transactionAuthority in transaction.TransactionAuthorities) {
                        // A reply matches an authority through either AuthorityCode or
                        // ExportAuthorityCode, and the newest by CreationDate wins. For example,
                        // replies with status 1 and then status 4 resolve to the status 4 one, so
                        // ExportAuthorityCode is added.
                        TransactionReplyModel tr = transaction.TransactionReplies.Where(p => p.AuthorityCode == transactionAuthority.AuthorityCode || p.ExportAuthorityCode == transactionAuthority.AuthorityCode)
                                                        .OrderByDescending(p => p.CreationDate)
                                                        .FirstOrDefault();
                        if (tr != null) {
                            // Any reply status other than 1, 2, 4, 6 or 7 adds no code, so that
                            // authority is not reported as pending.
                            if (tr.ReplyStatusCode == 2) {
                                int unitCode = authorityRepository.GetAuthorityByLocationAndKind(locationCode, 2);
                                authCodes.Add(unitCode);
                            } else if (tr.ReplyStatusCode == 4 || tr.ReplyStatusCode == 7) {
                                // supervisor
                                authCodes.Add(tr.ExportAuthorityCode);
                            } else if (tr.ReplyStatusCode == 1 || tr.ReplyStatusCode == 6) {
                                // Minister if to authority task OR All minister
                                authCodes.Add(tr.AuthorityCode);
                            }
                        } else {
                            // الذي لم يرد من ضمن الجهات
                            authCodes.Add(transactionAuthority.AuthorityCode);
                        }
                    }
                } else {
                    // فقط جهات مطلوب الرد منها
                    authCodes = transaction.TransactionAuthorities.Select(p => p.AuthorityCode).ToList();
                }
            }

            // Only codes that exist in AC_Authority come back, each once, whatever the order or
            // repetition in authCodes.
            return dbContext.AC_Authority.Where(p => authCodes.Contains(p.AuthorityCode)).Select(p => new AuthorityModel {
                AuthoritySerial = p.AuthoritySerial,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                AuthorityCode = p.AuthorityCode
            }).ToList();
        }

        /// <summary>
        /// Gets Transaction By its Code
        /// </summary>
        /// <param name="transactionCode">transactionCode</param>
        /// <returns>TransactionModel</returns>
        public TransactionModel GetTransactionForLog(int transactionCode) {
            // Authorities, files, histories and locations are loaded eagerly for the mapper.
            // Single throws when no row or more than one row has this code.
            AC_Transaction t = dbContext.AC_Transaction.Include(p => p.AC_TransactionAuthorities).Include(p => p.AC_TransactionFiles).Include(p => p.AC_TransactionHistories).Include(p => p.AC_TransactionLocations).Single(p => p.TransactionCode == transactionCode);
            TransactionModel transactionModel = Mapper.Map<AC_Transaction, TransactionModel>(t);
            // Location rows are flattened to their codes after mapping, which replaces whatever
            // the mapper set for TransactionLocations.
            transactionModel.TransactionLocations = t.AC_TransactionLocations.Select(p => p.LocationCode).ToList();
            return transactionModel;
        }

        /// <summary>
        /// GetTransactionHistoryForLog
        /// </summary>
        /// <param name="transactionCode">transactionCode</param>
        /// <returns>TransactionHistoryModel</returns>
        public List<TransactionHistoryModel> GetTransactionHistoryForLog(int transactionCode) {
            // Returns every history row of the transaction, in the order the database returns
            // them, and an empty list for an unknown code.
            return Mapper.Map<List<AC_TransactionHistory>, List<TransactionHistoryModel>>(dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transactionCode).ToList());
        }

        /// <summary>
        /// To use for transactionNotification Job
        /// </summary>
        /// <param name="lstTransactionCodes">lstTransactionCodes</param>
        /// <returns>TransactionCode</returns>
        public List<TransactionModel> GetTransactionNotificationMinDetail(List<int?> lstTransactionCodes) {

            // A null or empty code list means no code filter, so every transaction is considered.
            var entities = lstTransactionCodes != null && lstTransactionCodes.Any() ? dbContext.AC_Transaction.Where(p => lstTransactionCodes.Contains(p.TransactionCode)) : dbContext.AC_Transaction;
            // Statuses 1 and 5 are always excluded. The projection carries only the histories,
            // reply-needing authorities, replies and priority settings that the reminder methods
            // below read.
            return entities.Where(p => p.TransactionStatusCode != 1 && p.TransactionStatusCode != 5).Select(p => new TransactionModel {
                TransactionCode = p.TransactionCode,
                TransactionDate = p.TransactionDate,
                TransactionStatusCode = p.TransactionStatusCode,
                LocationCode = p.LocationCode,
                TransactionHistories = p.AC_TransactionHistories.Select(x => new TransactionHistoryModel {
                    TransactionHistoryCode = x.TransactionHistoryCode,
                    ChangeDate = x.ChangeDate,
                    TransactionStatusCode = x.TransactionStatusCode,
                    TransactionReplyCode = x.TransactionReplyCode,
                    AuthorityExportCode = x.AuthorityExportCode,
                    AuthorityReleaseCode = x.AuthorityReleaseCode,
                    TransactionCode = x.TransactionCode
                }).ToList(),
                TransactionAuthorities =
                p.AC_TransactionAuthorities.Where(s => s.NeedReply).Select(x => new TransactionAuthorityModel {
                    AuthorityCode = x.AuthorityCode
                }).ToList(),
                TransactionReplies = p.AC_TransactionReplies.Select(x => new TransactionReplyModel {
                    AuthorityCode = x.AuthorityCode,
                    ReplyStatusCode = x.ReplyStatusCode,
                    ExportAuthorityCode = x.ExportAuthorityCode
                }).ToList(),
                PriorityDegree = new PriorityDegreeModel {
                    Duration = p.AC_PriorityDegree.Duration,
                    DurationType = p.AC_PriorityDegree.DurationType,
                    CalculationOfReminderDuration = p.AC_PriorityDegree.CalculationOfReminderDuration,
                    ReminderDurationRepeat = p.AC_PriorityDegree.ReminderDurationRepeat,
                    ReminderTimeDuration = p.AC_PriorityDegree.ReminderTimeDuration,
                    ReminderTimeDurationType = p.AC_PriorityDegree.ReminderTimeDurationType,
                    ReminderTypeRepeat = p.AC_PriorityDegree.ReminderTypeRepeat,
                    TransactionReminderTime = p.AC_PriorityDegree.TransactionReminderTime
                }
            }).ToList();
        }

        /// <summary>
        /// CheckTransactionRemainingTime
        /// </summary>
        /// <param name="transaction">transaction</param>
        /// <param name="dtChangeDate">dtChangeDate</param>
        /// <param name="dtReminderDate">dtReminderDate</param>
        /// <param name="reminderDurationMinute">reminderDurationMinute</param>
        /// <returns>If transaction date should send email</returns>
        public bool CheckTransactionRemainingTime(TransactionModel transaction, DateTime dtChangeDate, DateTime dtReminderDate, double reminderDurationMinute) {
            // TransactionReminderTime is compared as a string: "1" checks before the due time, "2"
            // checks after it, and any other value checks for the same calendar day.
            var strReminderTime = Convert.ToString(transaction.PriorityDegree.TransactionReminderTime);
            switch (transaction.PriorityDegree.DurationType) {
                case 1:
                    // DurationType 1 counts whole days. The due time is midnight of the change day
                    // plus Duration days, then set to the reminder time's clock time plus one
                    // minute. For example, a change at 15:00 with Duration 2 and a reminder at
                    // 09:10 gives a due time two days later at 09:11.
                    dtChangeDate = dtChangeDate.Date.AddDays(transaction.PriorityDegree.Duration).AddHours(dtReminderDate.Hour).AddMinutes(dtReminderDate.Minute + 1).AddSeconds(dtReminderDate.Second);
                    break;
                case 2:
                    // DurationType 2 adds Duration hours to the exact change time, so 10:00 plus 2
                    // gives 12:00.
                    dtChangeDate = dtChangeDate.AddHours(transaction.PriorityDegree.Duration);
                    break;
                default:
                    // minutes
                    dtChangeDate = dtChangeDate.AddMinutes(transaction.PriorityDegree.Duration);
                    break;
            }

            // before
            bool isReminderRange = false;
            if (strReminderTime == "1") {
                // With a due time of 12:00 and a reminder at 11:30, the rounded difference is 30
                // minutes, so a 60-minute window gives true. Once the reminder time is past the
                // due time the difference is negative, which also passes this test.
                TimeSpan diff = dtChangeDate - dtReminderDate;
                if (Math.Round(diff.TotalMinutes) <= reminderDurationMinute) {
                    isReminderRange = true;
                }
            } else if (strReminderTime == "2") {
                // after
                double totalMinutes = (dtReminderDate - dtChangeDate).TotalMinutes;
                if (Math.Round(totalMinutes) >= reminderDurationMinute) {
                    isReminderRange = true;
                }
            } else {
                // before
                // by day
                if (dtReminderDate.Date == dtChangeDate.Date) {
                    isReminderRange = true;
                }
            }

            return isReminderRange;
        }

        /// <summary>
        /// GetTransactionReminderSettings
        /// </summary>
        /// <param name="priorityDegree">priorityDegree</param>
        /// <param name="reminderDurationMinute">reminderDurationMinute</param>
        /// <param name="reminderDurationRepeatMinute">reminderDurationRepeatMinute</param>
        public void GetTransactionReminderSettings(PriorityDegreeModel priorityDegree, out double reminderDurationMinute, out double reminderDurationRepeatMinute) {
            // ReminderTimeDurationType "1" means days (×1440) and "2" means hours (×60). Any other
            // value leaves the number as minutes, so 2 with type "1" becomes 2880.
            var strReminderTimeDurationType = Convert.ToString(priorityDegree.ReminderTimeDurationType);
            var reminderTimeDuration = Convert.ToInt32(priorityDegree.ReminderTimeDuration);

            if (strReminderTimeDurationType == "1") {
                //days
                reminderTimeDuration = reminderTimeDuration * 1440; // 60 * 24
            } else if (strReminderTimeDurationType == "2") {
                //hours
                reminderTimeDuration = reminderTimeDuration * 60;
            }

            reminderDurationMinute = Convert.ToDouble(reminderTimeDuration);

            // The repeat interval uses the same unit rule through ReminderTypeRepeat: 3 with type
            // "2" becomes 180 minutes.
            var reminderDurationRepeat = Convert.ToInt32(priorityDegree.ReminderDurationRepeat);
            var reminderTypeRepeat = Convert.ToString(priorityDegree.ReminderTypeRepeat);
            if (reminderTypeRepeat == "1") {
                //days
                reminderDurationRepeat = reminderDurationRepeat * 1440; // 60 * 24
            } else if (reminderTypeRepeat == "2") {
                //hours
                reminderDurationRepeat = reminderDurationRepeat * 60;
            }

            // Both out values are whole minutes held as doubles, in the form
            // CheckTransactionRemainingTime compares against.
            reminderDurationRepeatMinute = Convert.ToDouble(reminderDurationRepeat);
        }

        /// <summary>
        /// GetLastChangeDateOfTransactionAuthority
        /// </summary>
        /// <param name="transaction">transaction</param>
        /// <param name="transAuthorityCode">transAuthorityCode</param>
        /// <param name="dtChangeDate">dtChangeDate</param>
        /// <returns>DateTime</returns>
        public DateTime GetLastChangeDateOfTransactionAuthority(TransactionModel transaction, int transAuthorityCode, DateTime dtChangeDate) {
            // CalculationOfReminderDuration "1" measures from the newest history row in which this
            // authority sent the task without a reply attached. Any other value measures from the
            // last row in which it either exported or released the task.
            if (Convert.ToString(transaction.PriorityDegree.CalculationOfReminderDuration) == "1") {
                // days from last change date of sender authority task
                TransactionHistoryModel th = transaction.TransactionHistories.LastOrDefault(p => p.TransactionReplyCode == null && p.AuthorityExportCode == transAuthorityCode);
                if (th != null) {
                    dtChangeDate = th.ChangeDate;
                }
            } else {
                // days from last change date of receiver authority task
                TransactionHistoryModel th = transaction.TransactionHistories.LastOrDefault(p => p.AuthorityExportCode == transAuthorityCode || p.AuthorityReleaseCode == transAuthorityCode);
                if (th != null) {
                    dtChangeDate = th.ChangeDate;
                }
            }

            // When no history row matches, the caller's dtChangeDate is returned unchanged, which
            // serves as the fallback start.
            return dtChangeDate;
        }

        /// <summary>
        /// Gets Transaction Location
        /// </summary>
        /// <param name="userLocations">userLocations</param>
        /// <param name="transactionSearch">transactionSearch</param>
        /// <returns>PendingTransactionLocationModel</returns>
        public List<PendingTransactionLocationModel> GetPendingTransactionLocation(List<SecurityUserLocationModel> userLocations, TransactionSearch transactionSearch) {
            List<PendingTransactionLocationModel> pendingTransactionLocation = new List<PendingTransactionLocationModel>();
            foreach (SecurityUserLocationModel userLocation in userLocations) {
                // The shared search object is changed on each pass: it gets the user's non-deleted
                // authorities at this location and, below, this LocationCode. After the loop it
                // still holds the last location's values.
                transactionSearch.MyAuthoritiesIdz = dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted).Where(w => w.SecurityUserCode == transactionSearch.SrchSecurityUserCode && w.AC_Authority.LocationCode == userLocation.LocationCode).Select(a => (int?)a.AuthorityCode).ToList();
                PendingTransactionLocationModel pendingTransaction = new PendingTransactionLocationModel();
                pendingTransaction.LocationCode = userLocation.LocationCode;
                pendingTransaction.LocationName = userLocation.LocationName;
                pendingTransaction.LocationNameAr = userLocation.LocationNameAr;
                transactionSearch.LocationCode = userLocation.LocationCode;
                // The count comes from GetPendingTransactionsCountForLayout using the search as
                // changed for this location. An empty userLocations list returns an empty result.
                pendingTransaction.PendingTransactionCount = GetPendingTransactionsCountForLayout(transactionSearch);
                pendingTransactionLocation.Add(pendingTransaction);
            }

            return pendingTransactionLocation;
        }

        /// <summary>
        /// GetTransactionRelated
        /// </summary>
        /// <param name="transactionCode">transactionCode</param>
        /// <param name="search">search</param>
        /// <param name="timeZoneInfo">timeZoneInfo</param>
        /// <param name="userAuthorityCode">userAuthorityCode</param>
        /// <returns>list of TransactionModel</returns>
        public List<TransactionModel> GetTransactionRelated(int transactionCode, TransactionSearch search, TimeZoneInfo timeZoneInfo, int? userAuthorityCode) {
            // Links are read in both directions, so a transaction is related whether it appears as
            // TransactionCode or as TransactionRelatedCode.
            List<int> transactionRelCodeList = dbContext.AC_TransactionRelated.Where(p => p.TransactionCode == transactionCode).Select(p => p.TransactionRelatedCode).ToList();
            transactionRelCodeList.AddRange(dbContext.AC_TransactionRelated.Where(p => p.TransactionRelatedCode == transactionCode).Select(p => p.TransactionCode).ToList());
            // Related codes only filter the incoming-transactions list already loaded for this
            // search. Related transactions not in that list are left out, and a null
            // TransactionCode is compared as 0.
            return GetIncomingTransactions(search, timeZoneInfo, true, userAuthorityCode).Where(p => transactionRelCodeList.Contains(p.TransactionCode.GetValueOrDefault())).ToList();
        }

        /// <summary>
        /// save Transaction Related
        /// </summary>
        /// <param name="transactionRelList">transactionRelList</param>
        /// <param name="transactionCode">transactionCode</param>
        /// <returns> inserted succssfully or not</returns>
        public int SaveTransactionRelated(List<TransactionRelatedModel> transactionRelList, int transactionCode) {
            // Only the links stored with this transaction as TransactionCode are deleted and
            // replaced. Links where it is the TransactionRelatedCode stay as they are.
            List<AC_TransactionRelated> modelTransactionRelatedList = Mapper.Map<List<TransactionRelatedModel>, List<AC_TransactionRelated>>(transactionRelList);
            List<AC_TransactionRelated> transactionRelatedList = dbContext.AC_TransactionRelated.Where(p => p.TransactionCode == transactionCode).ToList();
            dbContext.AC_TransactionRelated.RemoveRange(transactionRelatedList);
            dbContext.AC_TransactionRelated.AddRange(modelTransactionRelatedList);
            OperationResult = dbContext.SaveChanges();
            // SaveChanges counts every deleted and inserted row, so any count above 1 is reported
            // as 1. Zero stays zero when the list is empty and no old links existed.
            if (OperationResult > 1) {
                OperationResult = 1;
            }
    
            return OperationResult;
        }
        #endregion

        #region Base Methods
        /// <summary>
        /// Each repository owns its own context built from the connection string, and Dispose
        /// releases it.
        /// </summary>
        public TransactionRepository(string connectionString, Languages language) : base(connectionString, language) {
            this.dbContext = new AdminCommEntities(connectionString);
        }

        #region IDisposable Members

        /// <summary>
        /// The context is released only on an explicit Dispose, and disposed is set in either case
        /// so later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!this.disposed) {
                if (disposing) {
                    this.dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Add New Transaction
        /// </summary>
        /// <param name="model">TransactionModel</param>
        /// <returns>code of the added transaction</returns>
        public int Add(TransactionModel model) {

            // The model is mapped to a new entity and saved on its own. The entity's
            // TransactionCode is read after SaveChanges so that it carries the database-generated
            // key.
            AC_Transaction ac = Mapper.Map<TransactionModel, AC_Transaction>(model);

            dbContext.AC_Transaction.Add(ac);
            OperationResult = dbContext.SaveChanges();
            return ac.TransactionCode;
        }

        public void SaveTransactionLocations(int transactionCode, byte locationCode) {
            // Every existing location row is removed first, then one row is queued for each reply
            // authority whose location differs from the transaction's own locationCode.
            dbContext.AC_TransactionLocation.RemoveRange(dbContext.AC_TransactionLocation.Where(p => p.TransactionCode == transactionCode));
            foreach (AC_TransactionAuthority aca in dbContext.AC_TransactionAuthority.Include(p => p.AC_Authority).Where(p => p.TransactionCode == transactionCode).ToList()) {
                byte l = aca.AC_Authority.LocationCode;
                if (l != locationCode) {
                    dbContext.AC_TransactionLocation.Add(new AC_TransactionLocation {
                        TransactionCode = transactionCode,
                        LocationCode = l
                    });
                }
            }

            OperationResult = dbContext.SaveChanges();

            // A save with no changes, such as a transaction with no authorities outside its
            // location, is still reported as 1.
            if (OperationResult == 0) {
                OperationResult = 1;
            }
        }

        #endregion
    }
}
