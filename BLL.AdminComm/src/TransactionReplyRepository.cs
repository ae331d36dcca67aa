/*
 * Stores, edits and deletes transaction replies with their attached files and status-history rows,
 * and works out which replies a user may see, whether they may reply, and to which authorities.
 * All queries and writes go through one Entity Framework context that each instance creates in its
 * constructor and releases in Dispose, so one instance serves one unit of work. Write methods
 * mostly report through the inherited OperationResult instead of a return value. The
 * reply-visibility filter is built once as an IQueryable and shared by the list and paged
 * overloads. The reply-permission checks and the reply-target lists each split into a
 * one-authority mode and a multi-authority mode.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;

namespace BLL.AdminComm
{
    /// <summary>
    /// Implements the generic repository contract with int keys. GetAll is rejected, so callers
    /// must fetch replies by id or through the transaction-scoped queries below.
    /// </summary>
    public class TransactionReplyRepository : BaseRepository, IRepository<TransactionReplyModel, int>
    {

        #region Constructors

        /// <summary>
        /// The connection string is also passed to the base class, but every query in this class
        /// uses the context created here.
        /// </summary>
        public TransactionReplyRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }

        #endregion


        #region Fields

        /// <summary>
        /// Set by Dispose(bool) so that repeated Dispose calls do not dispose the context a second
        /// time.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Owned by this repository: created in the constructor and disposed only through
        /// Dispose(true).
        /// </summary>
        private readonly AdminCommEntities dbContext;

        #endregion


        #region Methods

        #region Default Base Members

        /// <summary>
        /// Standard dispose pattern: the managed context is released only when called from
        /// Dispose() with disposing true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // No finalizer appears in this class, so this call only matters for a finalizer in a
            // derived type.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Always throws. Listing every reply has no supported path here.
        /// </summary>
        public List<TransactionReplyModel> GetAll()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Loads the reply with its files and history rows eagerly, so the mapped model carries
        /// both collections. Single throws when no reply has this code.
        /// </summary>
        public TransactionReplyModel GetById(int id)
        {
            return Mapper.Map<AC_TransactionReply, TransactionReplyModel>
                (dbContext.AC_TransactionReply.Include(p => p.AC_TransactionReplyFiles)
                    .Include(p => p.AC_TransactionHistories)
                    .Single(p => p.TransactionReplyCode == id));
        }

        /// <summary>
        /// Guards against a repeated submit. If the newest reply on the same transaction has the
        /// same creator and authority as the model, no row is written and 1 is returned in place of
        /// a new reply code.
        /// </summary>
        public int Add(TransactionReplyModel model)
        {
            var transactionReplyObj = dbContext.AC_TransactionReply.Where(x => x.TransactionCode == model.TransactionCode)
               .OrderByDescending(x => x.TransactionReplyCode).FirstOrDefault();
            if (transactionReplyObj != null && (transactionReplyObj.CreatedBy == model.CreatedBy && transactionReplyObj.AuthorityCode == model.AuthorityCode))
            {
                return 1;
            }
            AC_TransactionReply transactionReply = Mapper.Map<TransactionReplyModel, AC_TransactionReply>(model);
            dbContext.AC_TransactionReply.Add(transactionReply);
            OperationResult = dbContext.SaveChanges();
            // After SaveChanges the entity carries the key assigned by the database, and that key
            // is the value returned to the caller.
            return transactionReply.TransactionReplyCode;
        }

        /// <summary>
        /// Overwrites the reply's scalar columns from the model, replaces the whole file list, and
        /// appends the model's history rows. Histories are only ever added here, never removed.
        /// </summary>
        public void Edit(TransactionReplyModel model)
        {
            AC_TransactionReply transactionReply = dbContext.AC_TransactionReply.Include(p => p.AC_TransactionReplyFiles)
                .Single(p => p.TransactionReplyCode == model.TransactionReplyCode);
            // SetValues copies every model property whose name matches an entity property, so any
            // matching model field that is left unset overwrites the stored value.
            dbContext.Entry(transactionReply).CurrentValues.SetValues(model);
            // Every existing file row is deleted before the model's files are added. A model with
            // an empty file list therefore clears all attachments.
            dbContext.AC_TransactionReplyFile.RemoveRange(transactionReply.AC_TransactionReplyFiles.Where(

                  p => p.TransactionReplyCode == model.TransactionReplyCode));
            foreach (TransactionReplyFileModel file in model.TransactionReplyFiles)
            {
                var dbFile = Mapper.Map<TransactionReplyFileModel, AC_TransactionReplyFile>(file);
                transactionReply.AC_TransactionReplyFiles.Add(dbFile);
            }
            foreach (TransactionHistoryModel history in model.TransactionReplyHistories)
            {
                var dbHistory = Mapper.Map<TransactionHistoryModel, AC_TransactionHistory>(history);
                transactionReply.AC_TransactionHistories.Add(dbHistory);
            }
            // Forces the context to pick up the collection additions before saving.
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            // Zero saved rows still counts as success, so an edit that changes nothing does not
            // report a failure code.
            if (OperationResult == 0)
                OperationResult = Constants.OperationResultCodes.Success;
        }

        /// <summary>
        /// Deletion is allowed only while the reply is still New. Any other status sets a refusal
        /// code and leaves the database untouched.
        /// </summary>
        public void Delete(int id)
        {
            var transactionReply = dbContext.AC_TransactionReply.Single(p => p.TransactionReplyCode == id);
            if (transactionReply.ReplyStatusCode != Constants.TransactionStatus.New)
            {
                OperationResult = Constants.OperationResultCodes.RepliedTransactionCanNotBeDeleted;
                return;
            }
            // Child file and history rows are removed in the same SaveChanges as the reply, so all
            // of them go or none do.
            dbContext.AC_TransactionReplyFile.RemoveRange(dbContext.AC_TransactionReplyFile.Where(p => p.TransactionReplyCode
               == transactionReply.TransactionReplyCode));
            dbContext.AC_TransactionHistory.RemoveRange(
               dbContext.AC_TransactionHistory.Where(p => p.TransactionReplyCode == transactionReply.TransactionReplyCode));
            dbContext.AC_TransactionReply.Remove(transactionReply);
            OperationResult = dbContext.SaveChanges();
        }

        #endregion


        /// <summary>
        /// Builds the filter deciding which replies of one transaction the user sees. The authority
        /// kind picks one of three rule sets, and the result is projected straight into models with
        /// names in the current language. Nothing runs until the caller enumerates or pages the
        /// query.
        /// </summary>
        private IQueryable<TransactionReplyModel> GetTransactionRepliesIQueryable(byte locationCode, int transactionCode,
           List<int> myAuthoritiesIdz, bool viewRepliesOfOtherAuthorities, int acMode)
        {
            // With zero or one authority id, the kind comes from the first matching authority row;
            // with an empty list First finds no row and throws. With two or more ids the kind is
            // set to Supreme, and the branches below compare it against Location and Ministry.
            int authorityKind = myAuthoritiesIdz.Count <= 1
               ? dbContext.AC_Authority.First(p => myAuthoritiesIdz.Contains(p.AuthorityCode)).AuthorityKind
               : Constants.AuthorityKind.Supreme; //because there is more than single authority this user

            IQueryable<AC_TransactionReply> queryableReplies;

            // Location kind: replies past New and Pending whose transaction belongs to or is
            // shared with this location. Because && binds tighter than ||, replies written by one
            // of the user's own authorities are also shown, whatever their status.
            if (authorityKind == Constants.AuthorityKind.Location) //the user is a SuperUser
            {
                queryableReplies = dbContext.AC_TransactionReply.Include(i => i.AC_TransactionReplyFiles)
                    .Where(p => p.TransactionCode == transactionCode && (p.ReplyStatusCode != Constants.TransactionStatus.New
                    && p.ReplyStatusCode != Constants.TransactionStatus.Pending
                    && (p.AC_Transaction.LocationCode == locationCode ||
                        p.AC_Transaction.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode))
                        || myAuthoritiesIdz.Contains(p.AuthorityCode)));
            }
            else if (authorityKind == Constants.AuthorityKind.Ministry && acMode == Constants.Modes.PerformingTheTransaction) //the user is an authority
            {
                // Ministry kind while performing the transaction: every non-New reply is shown
                // unless it is Pending. A Pending reply is shown only when the transaction belongs
                // to or is shared with this location. The user's own replies are shown in any
                // status.
                queryableReplies = dbContext.AC_TransactionReply.Include(i => i.AC_TransactionReplyFiles)
                    .Where(p => p.TransactionCode == transactionCode && (p.ReplyStatusCode !=
                       Constants.TransactionStatus.New
                       &&
                       (p.ReplyStatusCode != Constants.TransactionStatus.Pending ||
                        p.AC_Transaction.LocationCode == locationCode ||
                        p.AC_Transaction.AC_TransactionLocations.Select(s => s.LocationCode)
                           .Contains(locationCode)) ||
                        myAuthoritiesIdz.Contains(p.AuthorityCode)));
            }
            else
            {
                // True when one of the user's authorities is linked to the transaction as a
                // target.
                bool hasAnyReply = dbContext.AC_TransactionAuthority
                 .Any(x => myAuthoritiesIdz.Contains(x.AuthorityCode) && x.TransactionCode == transactionCode);

                // Set when an image of the transaction was sent to one of the user's authorities
                // and none of them is a target. The user then sees only finished replies created
                // no later than the send date of the first matching image row.
                if (dbContext.AC_TransactionAuthorityImage.Any(x => myAuthoritiesIdz.Contains(x.AuthorityCode) && x.TransactionCode == transactionCode && x.SendImageDate != null) && !hasAnyReply)
                {
                    // Only image rows with a send date are taken, matching the check above, so
                    // the comparison below always has a date.
                    var sendImageDate = dbContext.AC_TransactionAuthorityImage.FirstOrDefault(x => myAuthoritiesIdz.Contains(x.AuthorityCode) && x.TransactionCode == transactionCode && x.SendImageDate != null).SendImageDate;
                    queryableReplies = dbContext.AC_TransactionReply.Include(i => i.AC_TransactionReplyFiles)
                    .Where(p => p.TransactionCode == transactionCode && p.ReplyStatusCode == Constants.TransactionStatus.Finish).
                    Where(p => p.CreationDate <= sendImageDate);
                }
                else
                {
                    // Default rule: finished replies exported to one of the user's authorities, or
                    // every finished reply when viewRepliesOfOtherAuthorities is true, plus the
                    // user's own replies in any status.
                    queryableReplies = dbContext.AC_TransactionReply.Include(i => i.AC_TransactionReplyFiles)
                    .Where(p => p.TransactionCode == transactionCode
                       &&
                       (p.ReplyStatusCode == Constants.TransactionStatus.Finish &&
                        (viewRepliesOfOtherAuthorities || myAuthoritiesIdz.Contains(p.ExportAuthorityCode))
                        || myAuthoritiesIdz.Contains(p.AuthorityCode)));
                }
            }

            // The projection runs in the database. LanguageId picks the Arabic or default name
            // column for authority, status, creator, export authority and action.
            return queryableReplies.AsQueryable().Select(x => new TransactionReplyModel
            {
                TransactionReplyCode = x.TransactionReplyCode,
                TransactionCode = x.TransactionCode,
                AuthorityName = LanguageId == Languages.Arabic ? x.AC_Authority.Arabic_Name : x.AC_Authority.Name,
                AuthorityCode = x.AuthorityCode,
                ConfidentialityDegree = x.ConfidentialityDegree,
                BodyConfidentialityDegree = x.BodyConfidentialityDegree,
                PriorityDegreeCode = x.PriorityDegreeCode,
                ReplyBody = x.ReplyBody,
                AuthorityContent = x.AuthorityContent,
                TransactionTemplateCode = x.TransactionTemplateCode,
                CreatedBy = x.CreatedBy,
                CreationDate = x.CreationDate,
                ReplyStatusCode = x.ReplyStatusCode,
                ReplyStatusName = LanguageId == Languages.Arabic ? x.AC_TransactionStatus.Arabic_Name : x.AC_TransactionStatus.Name,
                CreatedByName = LanguageId == Languages.Arabic ? x.CreatedUser.Arabic_Name : x.CreatedUser.Name,
                ExportAuthorityName = LanguageId == Languages.Arabic ? x.AC_AuthorityExport.Arabic_Name : x.AC_AuthorityExport.Name,
                ActionName = LanguageId == Languages.Arabic ? x.AC_ActionType.Arabic_Name : x.AC_ActionType.Name,
                TransactionReplyFiles = x.AC_TransactionReplyFiles.Where(w => w.TransactionReplyCode == x.TransactionReplyCode).Select(p => new TransactionReplyFileModel
                {
                    FilePath = p.FilePath,
                    TransactionReplyCode = p.TransactionReplyCode,
                    TransactionReplyFileCode = p.TransactionReplyFileCode
                }).ToList(),
                ExportAuthorityCode = x.ExportAuthorityCode
            });
        }

        /// <summary>
        /// Unpaged overload: same visibility filter, oldest reply first.
        /// </summary>
        public List<TransactionReplyModel> GetTransactionReplies(byte locationCode, int transactionCode, List<int> myAuthoritiesIdz, bool viewRepliesOfOtherAuthorities, int acMode)
        {
            return GetTransactionRepliesIQueryable(locationCode, transactionCode, myAuthoritiesIdz, viewRepliesOfOtherAuthorities,
               acMode).OrderBy(x => x.CreationDate).ToList();
        }

        /// <summary>
        /// Paged overload: same visibility filter, and the sort comes from the request.
        /// </summary>
        public PagingResult<TransactionReplyModel> GetTransactionReplies(byte locationCode, int transactionCode, List<int> myAuthoritiesIdz, bool viewRepliesOfOtherAuthorities,
           int acMode, PagingRequest pagingRequest)
        {
            var queryableReplies = GetTransactionRepliesIQueryable(locationCode, transactionCode, myAuthoritiesIdz, viewRepliesOfOtherAuthorities, acMode);
            // With no sort requested, newest replies come first, the opposite of the unpaged
            // overload's order. Note that this writes the default back into the caller's request
            // object.
            if (pagingRequest.Sort == null)
            {
                pagingRequest.Sort = new[]
                {
                    new SortObject { ColumnName = "CreationDate", SortDirection = SortDirection.Desc }
                };
            }
            return queryableReplies.ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Updates a reply's metadata while keeping its stored body and authority content, then
        /// appends the model's history rows. Files are not touched.
        /// </summary>
        public void ReferralReply(TransactionReplyModel model)
        {
            AC_TransactionReply transactionReply = dbContext.AC_TransactionReply.Single(p =>
               p.TransactionReplyCode == model.TransactionReplyCode);
            // Copying the stored text into the model before SetValues means those two columns are
            // written back unchanged. The caller's model is modified as a side effect.
            model.ReplyBody = transactionReply.ReplyBody;
            model.AuthorityContent = transactionReply.AuthorityContent;
            dbContext.Entry(transactionReply).CurrentValues.SetValues(model);
            foreach (TransactionHistoryModel history in model.TransactionReplyHistories)
            {
                var dbHistory = Mapper.Map<TransactionHistoryModel, AC_TransactionHistory>(history);
                transactionReply.AC_TransactionHistories.Add(dbHistory);
            }
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            // As in Edit, saving zero rows is reported as success.
            if (OperationResult == 0)
                OperationResult = Constants.OperationResultCodes.Success;
        }

        /// <summary>
        /// Only a Finish status links the export authority to the transaction. OperationResult is
        /// set to success either way, including when no link was needed.
        /// </summary>
        public void AddTransactionAuthority(int transactionCode, int exportAuthorityCode, int replyStatusCode)
        {
            if (replyStatusCode == Constants.TransactionStatus.Finish)
            {
                AddExportAuthorityToTrans(transactionCode, exportAuthorityCode);
            }
            OperationResult = Constants.OperationResultCodes.Success;
        }

        /// <summary>
        /// Adds the export authority as a reply-needing target of the transaction unless it owns
        /// the transaction or is already linked. For example, if transaction 10 is owned by
        /// authority 3, passing 3 returns 0 and writes nothing. Otherwise the return is the
        /// SaveChanges row count, 1 for the single new link.
        /// </summary>
        public int AddExportAuthorityToTrans(int transactionCode, int exportAuthorityCode)
        {
            if (!dbContext.AC_Transaction.Any(p =>
                p.TransactionCode == transactionCode && p.AuthorityCode == exportAuthorityCode)
                && !dbContext.AC_TransactionAuthority.Any(p =>
                p.TransactionCode == transactionCode && p.AuthorityCode == exportAuthorityCode))
            {
                dbContext.AC_TransactionAuthority.Add(new AC_TransactionAuthority
                {
                    TransactionCode = transactionCode,
                    AuthorityCode = exportAuthorityCode,
                    NeedReply = true
                });
                return dbContext.SaveChanges();
            }
            return 0;
        }

        /// <summary>
        /// Same rule as AddTransactionAuthority, but it links the export authority's location
        /// instead of the authority.
        /// </summary>
        public void AddTransactionLocation(int transactionCode, int exportAuthorityCode, int replyStatusCode)
        {
            if (replyStatusCode == Constants.TransactionStatus.Finish)
            {
                AddExportAuthLocationToTrans(transactionCode, exportAuthorityCode);
            }
            OperationResult = Constants.OperationResultCodes.Success;
        }

        /// <summary>
        /// Resolves the export authority's location; Single throws if the authority code is
        /// unknown. Adds that location to the transaction unless it is already the transaction's
        /// own location or an existing extra location. Returns 1 when the row is added and 0 when
        /// it is skipped.
        /// </summary>
        public int AddExportAuthLocationToTrans(int transactionCode, int exportAuthorityCode)
        {
            var locationCode =
               dbContext.AC_Authority.Single(p => p.AuthorityCode == exportAuthorityCode).LocationCode;
            if (!dbContext.AC_Transaction.Any(p =>
                p.TransactionCode == transactionCode && p.LocationCode == locationCode)
                && !dbContext.AC_TransactionLocation.Any(p =>
                p.TransactionCode == transactionCode && p.LocationCode == locationCode))
            {
                dbContext.AC_TransactionLocation.Add(new AC_TransactionLocation
                {
                    TransactionCode = transactionCode,
                    LocationCode = locationCode
                });
                return dbContext.SaveChanges();
            }
            return 0;
        }

        /// <summary>
        /// Returns every history row of one reply with its status and user names in the current
        /// language, in database order since no sort is applied. An unknown reply code yields an
        /// empty list.
        /// </summary>
        public List<TransactionHistoryModel> GetTransReplayHistory(int transactionReplyCode)
        {
            var queryableHistory = dbContext.AC_TransactionHistory.Where(p => p.TransactionReplyCode ==
               transactionReplyCode).Select(p => new TransactionHistoryModel
               {
                   TransactionStatusName = LanguageId == Languages.Arabic ? p.AC_TransactionStatus.Arabic_Name : p.AC_TransactionStatus.Name,
                   ChangedByName = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,
                   ChangeDate = p.ChangeDate,
                   Comment = p.Comment
               });
            return queryableHistory.ToList();
        }

        /// <summary>
        /// Full detail view of one reply, including files, history, modification fields and export
        /// authority. Single throws when the code matches no reply.
        /// </summary>
        public TransactionReplyModel GetReplyDetail(int id)
        {
            return dbContext.AC_TransactionReply.Where(p => p.TransactionReplyCode == id).Select(x => new TransactionReplyModel
            {
                TransactionReplyCode = x.TransactionReplyCode,
                TransactionCode = x.TransactionCode,
                ConfidentialityDegree = x.ConfidentialityDegree,
                BodyConfidentialityDegree = x.BodyConfidentialityDegree,
                AuthorityCode = x.AuthorityCode,
                ReplyStatusCode = x.ReplyStatusCode,
                ReplyBody = x.ReplyBody,
                AuthorityContent = x.AuthorityContent,
                TransactionTemplateCode = x.TransactionTemplateCode,
                CreatedBy = x.CreatedBy,
                CreationDate = x.CreationDate,
                CreationDateHijri = x.CreationDateHijri,
                TransactionReplyFiles = x.AC_TransactionReplyFiles.Select(p => new TransactionReplyFileModel
                {
                    TransactionReplyFileCode = p.TransactionReplyFileCode,
                    TransactionReplyCode = p.TransactionReplyCode,
                    FilePath = p.FilePath
                }).ToList(),
                AuthorityName = LanguageId == Languages.Arabic ? x.AC_Authority.Arabic_Name : x.AC_Authority.Name,
                ReplyStatusName = LanguageId == Languages.Arabic ? x.AC_TransactionStatus.Arabic_Name : x.AC_TransactionStatus.Name,
                ModifiedBy = x.ModifiedBy,
                ModificationDate = x.ModificationDate,
                ModificationDateHijri = x.ModificationDateHijri,
                CreatedByName = LanguageId == Languages.Arabic ? x.CreatedUser.Arabic_Name : x.CreatedUser.Name,
                ModifiedByName = LanguageId == Languages.Arabic ? x.ModifiedUser.Arabic_Name : x.ModifiedUser.Name,
                TransactionReplyHistories = x.AC_TransactionHistories.Select(p => new TransactionHistoryModel
                {
                    TransactionStatusName = LanguageId == Languages.Arabic ? p.AC_TransactionStatus.Arabic_Name : p.AC_TransactionStatus.Name,
                    ChangedByName = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,
                    ChangeDate = p.ChangeDate,
                    Comment = p.Comment
                }).ToList(),
                ExportAuthorityCode = x.ExportAuthorityCode,
                ExportAuthorityName = LanguageId == Languages.Arabic ? x.AC_AuthorityExport.Arabic_Name : x.AC_AuthorityExport.Name,
                RecommendedAuthorityCode = x.RecommendedAuthorityCode,
                IsTransactionHasMultiLocation = x.AC_Transaction.AC_TransactionLocations.Any(),
                ActionTypeCode = x.ActionTypeCode,
                PriorityDegreeCode = x.PriorityDegreeCode
            }).Single();
        }

        /// <summary>
        /// Lighter view for display. It returns the reply text, template, creator and authority
        /// names, history status codes, and the transaction's composite reference. Single throws on
        /// an unknown code.
        /// </summary>
        public TransactionReplyModel GetReplyMinDetail(int id)
        {
            return dbContext.AC_TransactionReply.Where(p => p.TransactionReplyCode == id).Select(x => new TransactionReplyModel
            {

                TransactionReplyCode = x.TransactionReplyCode,
                AuthorityName = LanguageId == Languages.Arabic ? x.AC_Authority.Arabic_Name : x.AC_Authority.Name,
                TransactionEncode = x.AC_Transaction.LocationCode + "/" + x.AC_Transaction.AuthoritySerial + "/" +
                   x.AC_Transaction.TransactionYear + "/" + x.AC_Transaction.TransactionSerial,
                CreatedByName = LanguageId == Languages.Arabic ? x.CreatedUser.Arabic_Name : x.CreatedUser.Name,
                TransactionReplyHistories = x.AC_TransactionHistories.Select(p => new TransactionHistoryModel
                {
                    TransactionStatusCode = p.TransactionStatusCode,
                    ChangeDate = p.ChangeDate,
                    Comment = p.Comment
                }).ToList(),
                CreationDate = x.CreationDate,
                ReplyBody = x.ReplyBody,
                AuthorityContent = x.AuthorityContent,
                TransactionTemplateCode = x.TransactionTemplateCode

            }).Single();
        }

        /// <summary>
        /// Loads the transaction with only its targets that still need a reply and a summary of all
        /// its replies, then defers to the mode-specific rule. Single throws when the transaction
        /// code is unknown.
        /// </summary>
        public bool CanAddReply(int transactionCode, List<int?> myAuthoritiesIdz, bool isEdit, bool isPendingOnOneAuthority)
        {
            var transaction = dbContext.AC_Transaction.Where(p => p.TransactionCode == transactionCode).Select(p => new
               TransactionModel
            {
                TransactionCode = p.TransactionCode,
                AuthorityCode = p.AuthorityCode,
                TransactionAuthorities = p.AC_TransactionAuthorities.Where(s => s.NeedReply).Select(s => new
                   TransactionAuthorityModel
                {
                    AuthorityCode = s.AuthorityCode,
                    NeedReply = s.NeedReply,
                }).ToList(),
                TransactionReplies = p.AC_TransactionReplies.Select(s => new TransactionReplyModel
                {
                    TransactionReplyCode = s.TransactionReplyCode,
                    CreationDate = s.CreationDate,
                    AuthorityCode = s.AuthorityCode,
                    ExportAuthorityCode = s.ExportAuthorityCode,
                    ReplyStatusCode = s.ReplyStatusCode
                }).ToList(),
            }).Single();
            // A transaction with no target awaiting a reply can never take a new reply, in either
            // mode.
            if (!transaction.TransactionAuthorities.Any())
            {
                return false;
            }
            if (isPendingOnOneAuthority)
            {
                return CanAddReplyWhenPendingOnOneAuthority(transaction, myAuthoritiesIdz, isEdit);
            }
            return CanAddReplyWhenPendingOnMultiAuthority(transaction, myAuthoritiesIdz, isEdit);
        }

        private bool CanAddReplyWhenPendingOnMultiAuthority(TransactionModel transaction, List<int?> myAuthoritiesIdz, bool isEdit)
        {
            // The owning authority may reply again when some target's latest reply is finished or
            // reject-finished and came from another authority, or, while editing, when its own latest reply is still
            // New or Discarded.
            if (myAuthoritiesIdz.Contains(transaction.AuthorityCode))
            {
                // An owner cannot reply before any target has replied.
                if (transaction.TransactionReplies.Any())
                {
                    bool result = false;
                    foreach (var transactionAuthority in transaction.TransactionAuthorities)
                    {
                        // For each target, the deciding reply is the newest one written by it or
                        // exported to it, by creation date.
                        var acReply = transaction.TransactionReplies.Where(p => p.AuthorityCode == transactionAuthority.AuthorityCode ||
                           p.ExportAuthorityCode == transactionAuthority.AuthorityCode).
                           OrderByDescending(p => p.CreationDate).FirstOrDefault();
                        if (acReply != null)
                        {
                            if (acReply.ReplyStatusCode == Constants.TransactionStatus.Finish ||
                               acReply.ReplyStatusCode == Constants.TransactionStatus.RejectFinish)
                            {
                                // A finished reply written by one of the user's own authorities
                                // does not open a new reply, so the loop moves on to the next
                                // target. Example: the owner is authority 1 and the targets are 4
                                // and 6. If the newest reply for 4 is a Finish written by 4, the
                                // result is true at once. If it was written by 1, target 6 is
                                // checked next.
                                if (myAuthoritiesIdz.Contains(acReply.AuthorityCode))
                                {
                                    continue;
                                }
                                result = true;
                                break;
                            }
                            else if (isEdit)
                            {
                                if (acReply.ReplyStatusCode == Constants.TransactionStatus.New ||
                                   acReply.ReplyStatusCode == Constants.TransactionStatus.Discarded)
                                {
                                    if (myAuthoritiesIdz.Contains(acReply.AuthorityCode))
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    return result;
                }
                return false;
            }
            // A non-owner user must be one of the targets that still need a reply.
            if (!transaction.TransactionAuthorities.Any(s => myAuthoritiesIdz.Contains(s.AuthorityCode)))
            {
                return false;
            }
            if (transaction.TransactionReplies.Any())
            {
                // The deciding reply is the newest one the user's authorities either wrote or were
                // sent.
                var reply = transaction.TransactionReplies.Where(p => myAuthoritiesIdz.Contains(p.AuthorityCode) ||
                   myAuthoritiesIdz.Contains(p.ExportAuthorityCode)).OrderByDescending(p => p.CreationDate).FirstOrDefault();
                if (reply == null)
                {
                    // Replies exist but none involve the user's authorities, so the user may start
                    // replying.
                    return true;
                }
                if (reply.ReplyStatusCode == Constants.TransactionStatus.Finish ||
                   reply.ReplyStatusCode == Constants.TransactionStatus.RejectFinish)
                {
                    // A finished reply opens a new one only when someone else wrote it. A user's
                    // own finished reply blocks further replies.
                    return !myAuthoritiesIdz.Contains(reply.AuthorityCode);
                }
                else if (isEdit)
                {
                    if (reply.ReplyStatusCode == Constants.TransactionStatus.New ||
                       reply.ReplyStatusCode == Constants.TransactionStatus.Discarded)
                    {
                        // During an edit, a New or Discarded reply may be edited only by its own
                        // author.
                        return myAuthoritiesIdz.Contains(reply.AuthorityCode);
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// In one-authority mode, the permission follows the transaction's newest history row by
        /// change date. The user may reply only when that row's export authority is one of theirs,
        /// and only while editing, before any reply, or after a finished reply.
        /// </summary>
        private bool CanAddReplyWhenPendingOnOneAuthority(TransactionModel transaction, List<int?> myAuthoritiesIdz, bool isEdit)
        {
            var transactionHistory = dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transaction.TransactionCode)
               .OrderByDescending(p => p.ChangeDate).FirstOrDefault();
            // The newest reply here is taken by highest reply code, not by creation date as in the
            // multi-authority rule.
            var lastReply = transaction.TransactionReplies.OrderByDescending(p => p.TransactionReplyCode).FirstOrDefault();
            if (isEdit || lastReply == null)
            {
                // With no history row the null-conditional gives null, so the check passes only if
                // the id list itself holds a null entry.
                return myAuthoritiesIdz.Contains(transactionHistory?.AuthorityExportCode);
            }
            else if (lastReply.ReplyStatusCode == Constants.TransactionStatus.Finish)
            {
                return myAuthoritiesIdz.Contains(transactionHistory?.AuthorityExportCode);
            }
            return false;
        }

        /// <summary>
        /// Picks the candidate target ids for the current mode, then loads those authorities with
        /// both names, ordered by authority kind. Because the ids are matched with Contains, an id
        /// that appears twice still yields one authority row.
        /// </summary>
        public List<AuthorityModel> GetReplyAuthorities(int transactionCode, int authorityCode, bool isEdit,
           bool isPendingOnOneAuthority, int userCode, byte locationCode)
        {
            List<int> lstAuthoritiesIds = isPendingOnOneAuthority ?
               GetReplyAuthoritiesWhenPendingOnOneAuthority(authorityCode, locationCode, userCode) :
               GetReplyAuthoritiesWhenPendingOnMultiAuthority(transactionCode, authorityCode, isEdit, userCode);
            return dbContext.AC_Authority.Where(p => lstAuthoritiesIds.Contains(p.AuthorityCode))
               .OrderBy(p => p.AuthorityKind).Select(p => new AuthorityModel
               {
                   AuthorityCode = p.AuthorityCode,
                   Arabic_Name = p.Arabic_Name,
                   Name = p.Name
               }).ToList();
        }

        /// <summary>
        /// Mirrors the owner loop of the multi-authority reply check, but collects every target it
        /// can reply to instead of stopping at the first. A non-owner can only reply back to the
        /// owner.
        /// </summary>
        private List<int> GetReplyAuthoritiesWhenPendingOnMultiAuthority(int transactionCode, int authorityCode, bool isEdit, int userCode)
        {
            TransactionModel transaction = dbContext.AC_Transaction.Where(p => p.TransactionCode == transactionCode).Select(p => new
               TransactionModel
            {
                AuthorityCode = p.AuthorityCode,
                TransactionAuthorities = p.AC_TransactionAuthorities.Where(s => s.NeedReply).Select(s => new
                   TransactionAuthorityModel
                {
                    AuthorityCode = s.AuthorityCode,
                    NeedReply = s.NeedReply,
                }).ToList(),
                TransactionReplies = p.AC_TransactionReplies.Select(s => new TransactionReplyModel
                {
                    CreationDate = s.CreationDate,
                    AuthorityCode = s.AuthorityCode,
                    ExportAuthorityCode = s.ExportAuthorityCode,
                    ReplyStatusCode = s.ReplyStatusCode
                }).ToList(),
            }).Single();
            var lstAuthoritiesIds = new List<int>();
            if (transaction.AuthorityCode == authorityCode)
            {
                foreach (TransactionAuthorityModel transactionAuthority in transaction.TransactionAuthorities)
                {
                    TransactionReplyModel acReply = transaction.TransactionReplies.Where(p => p.AuthorityCode ==
                       transactionAuthority.AuthorityCode || p.ExportAuthorityCode == transactionAuthority.AuthorityCode).
                       OrderByDescending(p => p.CreationDate).FirstOrDefault();
                    if (acReply != null)
                    {
                        if (acReply.ReplyStatusCode == Constants.TransactionStatus.Finish ||
                           acReply.ReplyStatusCode == Constants.TransactionStatus.RejectFinish)
                        {
                            // A target whose newest finished reply came from the owner authority
                            // itself is left out until that target answers.
                            if (acReply.AuthorityCode != authorityCode)
                            {
                                lstAuthoritiesIds.Add(transactionAuthority.AuthorityCode);
                            }
                        }
                        else if (isEdit)
                        {
                            if (acReply.ReplyStatusCode == Constants.TransactionStatus.New ||
                               acReply.ReplyStatusCode == Constants.TransactionStatus.Discarded)
                            {
                                if (acReply.AuthorityCode == authorityCode)
                                {
                                    lstAuthoritiesIds.Add(transactionAuthority.AuthorityCode);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                lstAuthoritiesIds.Add(transaction.AuthorityCode);
            }
            // The candidates are narrowed to authorities this user is allowed to export to. If the
            // user has no such permission rows, the result is empty.
            return dbContext.AC_SecurityUserExportAuthority.Where(p => p.SecurityUserCode == userCode &&
               lstAuthoritiesIds.Contains(p.AuthorityCode)).Select(p => p.AuthorityCode).ToList();


        }

        /// <summary>
        /// Builds the target ids for one-authority mode. The base set is other authorities in the
        /// given location that the user may export to. Location-kind authorities then gain extra
        /// targets: at the main location, every other Location-kind authority; elsewhere, the
        /// Location-kind authorities of the main location.
        /// </summary>
        private List<int> GetReplyAuthoritiesWhenPendingOnOneAuthority(int authorityCode, byte locationCode, int userCode)
        {
            // Left as an IQueryable so the permission query below embeds it as a subquery and
            // fetches everything in one round trip.
            IQueryable<int> lstAuthoritiesIds = dbContext.AC_Authority.Where(p => p.LocationCode == locationCode).
               Where(p => p.AuthorityCode != authorityCode).Select(p => p.AuthorityCode);
            var permissionedAuthorities = dbContext.AC_SecurityUserExportAuthority
               .Where(p => p.SecurityUserCode == userCode &&
               lstAuthoritiesIds.Contains(p.AuthorityCode)).Select(p => p.AuthorityCode).ToList();
            // The kind is checked on the given authority. The location used to decide main or not
            // is that authority's own, which may differ from the locationCode argument.
            AC_Authority authorityInfo = dbContext.AC_Authority.Single(p => p.AuthorityCode == authorityCode);
            if (authorityInfo.AuthorityKind == Constants.AuthorityKind.Location)
            {
                if (dbContext.Locations.Single(p => p.LocationCode == authorityInfo.LocationCode).IsMain == true)
                {
                    // These ids are added without the user's export-permission filter that the
                    // base set went through.
                    permissionedAuthorities.AddRange(dbContext.AC_Authority.Where(p => p.AuthorityCode != authorityCode 
                    && p.AuthorityKind == Constants.AuthorityKind.Location).Select(p => p.AuthorityCode).ToList());
                }
                else
                {
                    // Single requires exactly one location marked as main and throws otherwise.
                    var mainLocationCode = dbContext.Locations.Single(p => p.IsMain == true).LocationCode;
                    foreach (var ceoAuthority in dbContext.AC_Authority.Where(p =>
                       p.LocationCode == mainLocationCode && p.AuthorityKind ==
                       Constants.AuthorityKind.Location).ToList())
                    {
                        // Skips ids already present, so a main-location authority the user already
                        // had through the permission query is not added again.
                        if (ceoAuthority != null && permissionedAuthorities.All(p => p != ceoAuthority.AuthorityCode))
                        {
                            permissionedAuthorities.Add(ceoAuthority.AuthorityCode);
                        }
                    }
                }
            }
            return permissionedAuthorities;
        }


        /// <summary>
        /// Loads a transaction with its replies and their files and histories, plus its locations
        /// and targets, as a model for logging. Single throws on an unknown code.
        /// </summary>
        public TransactionModel GetTransactionForLog(int transactionCode)
        {
            AC_Transaction transaction = dbContext.AC_Transaction.Include(p => p.AC_TransactionReplies).
                Include(p => p.AC_TransactionReplies.Select(s => s.AC_TransactionReplyFiles)).
                Include(p => p.AC_TransactionReplies.Select(s => s.AC_TransactionHistories)).
                Include(p => p.AC_TransactionLocations).Include(p => p.AC_TransactionAuthorities).
                Single(p => p.TransactionCode == transactionCode);

            var transactionModel = Mapper.Map<AC_Transaction, TransactionModel>(transaction);
            // The mapped locations are replaced by a plain list of location codes.
            transactionModel.TransactionLocations = transaction.AC_TransactionLocations.Select(p => p.LocationCode).ToList();
            // Transaction-level history is cleared so it does not go into the log model; reply
            // histories are still included.
            transactionModel.TransactionHistories = null;
            return transactionModel;
        }

        /// <summary>
        /// Returns the highest reply code among the transaction's non-New replies, or 0 when there
        /// are none. The Any check first means FirstOrDefault never returns null here.
        /// </summary>
        public int GetLastTransactionReplyCode(int transactionCode)
        {
            if (dbContext.AC_TransactionReply.Where(x => x.TransactionCode == transactionCode && x.ReplyStatusCode
               != Constants.TransactionStatus.New).Any())
            {
                return dbContext.AC_TransactionReply.Where(x => x.TransactionCode == transactionCode && x.ReplyStatusCode
                  != Constants.TransactionStatus.New).OrderByDescending(x => x.TransactionReplyCode).FirstOrDefault().TransactionReplyCode;
            }
            return 0;
        }

        /// <summary>
        /// Returns every reply code of the transaction in any status, in database order. It is an
        /// empty list when the transaction has no replies or does not exist.
        /// </summary>
        public List<int> GetAllReplyByTransCode(int transactionCode)
        {
            var transactionReplyCode = dbContext.AC_TransactionReply.Where(x => x.TransactionCode == transactionCode)
               .Select(x => x.TransactionReplyCode).ToList();
            return transactionReplyCode;
        }

        #endregion
    }
}
