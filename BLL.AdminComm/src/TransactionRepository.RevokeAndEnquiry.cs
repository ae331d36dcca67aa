/*
 * Revokes a transaction and saves or lists its enquiries through the shared dbContext, storing the
 * SaveChanges result in OperationResult. Revoking either resets the transaction's status when it
 * has no replies, or marks its newest reply and closes that reply's notification. It then rewrites
 * its latest history row with status 4. Saving an enquiry updates the stored row when an id is
 * given and inserts a mapped entity otherwise. Listing projects the enquiries of one transaction
 * into models with a language-dependent authority name and pages them.
 */
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase.Paging;
using System;
using System.Data.Entity;
using System.Linq;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>, IDisposable
    {
        #region Operations

        public void RevokeTransaction(int id, int acAuthorityCode, DateTime clientDateTime, string changeDateHijri, int securityUserCode)
        {
            // Single throws when no transaction, or more than one, has this code; the histories
            // are loaded eagerly for the search below.
            var _ac_transaction = (from p in dbContext.AC_Transaction.Include(p => p.AC_TransactionHistories) where p.TransactionCode == id select p).Single();
            var lstAck_Transaction_Reply = (from w in dbContext.AC_TransactionReply where w.TransactionCode == id select w).ToList();

            if (lstAck_Transaction_Reply.Count == 0)
            {
                // Status is 1 when the revoking authority owns the transaction and 2 otherwise.
                _ac_transaction.TransactionStatusCode = (_ac_transaction.AuthorityCode == acAuthorityCode) ? 1 : 2; // مسودة او محولة فقطة
                dbContext.Entry(_ac_transaction).State = System.Data.Entity.EntityState.Modified;
            }
            else
            {
                // The newest reply is the one with the highest TransactionReplyCode, e.g. codes 5,
                // 9 and 7 give 9.
                var transactionReplyCode = lstAck_Transaction_Reply.OrderByDescending(o => o.TransactionReplyCode).First().TransactionReplyCode;
                var transactionReplay = (from w in dbContext.AC_TransactionReply where w.TransactionReplyCode == transactionReplyCode select w).Single();
                transactionReplay.ReplyStatusCode = 2;
                dbContext.Entry(transactionReplay).State = System.Data.Entity.EntityState.Modified;

                // Only the first notification whose EntityCode matches the reply code is closed; a
                // missing one is skipped.
                var notify = dbContext.Notifications.Where(w => w.EntityCode == transactionReplay.TransactionReplyCode).FirstOrDefault();
                if (notify != null)
                {
                    notify.IsClosed = true;
                    dbContext.Entry(notify).State = System.Data.Entity.EntityState.Modified;
                }
            }

            // FirstOrDefault yields 0 when no history row has status 4, so the lookup below finds
            // nothing unless a row has code 0, and the history update is skipped.
            var acReferralRowId = _ac_transaction.AC_TransactionHistories.Where(p => p.TransactionStatusCode == 4).OrderByDescending(p => p.TransactionHistoryCode).Select(p => p.TransactionHistoryCode).FirstOrDefault();
            var acTransactionHistories = (from w in dbContext.AC_TransactionHistory where w.TransactionHistoryCode == acReferralRowId select w).SingleOrDefault();
            if (acTransactionHistories != null)
            {
                // Export and release authority are both set to the revoking authority, and the row
                // gets status 2 and the caller's change time and user.
                acTransactionHistories.AuthorityExportCode = acAuthorityCode;
                acTransactionHistories.AuthorityReleaseCode = acAuthorityCode;
                acTransactionHistories.TransactionStatusCode = 2;
                acTransactionHistories.ChangeDate = clientDateTime;
                acTransactionHistories.ChangeDateHijri = changeDateHijri;
                acTransactionHistories.ChangedBy = securityUserCode;
                acTransactionHistories.Comment = LanguageId == Languages.Arabic ? "تم سحب المعاملة" : "The transaction was revoked";
                dbContext.AC_TransactionHistory.Add(acTransactionHistories);
            }
            // Forces change detection so edits to tracked entities are seen even if automatic
            // detection is off.
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }

        public int SaveTransactionEnquiry(TransactionEnquiryModel model)
        {
            if (model.TransactionEnquiryId.HasValue)
            {
                var dataFromDB = dbContext.AC_TransactionEnquiry.Single(p => p.TransactionEnquiryId == model.TransactionEnquiryId);
                // SetValues copies only model properties whose names match the entity's; the rest
                // keep their stored values.
                dbContext.Entry(dataFromDB).CurrentValues.SetValues(model);
            }
            else
            {
                var _ac_TransactionEnquiry = Mapper.Map<TransactionEnquiryModel, AC_TransactionEnquiry>(model);
                dbContext.AC_TransactionEnquiry.Add(_ac_TransactionEnquiry);
            }
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when the update changed nothing, so 0 is turned into 1 and an
            // unchanged save still reports success.
            if (OperationResult == 0) OperationResult = 1;
            return OperationResult;
        }

        public PagingResult<TransactionEnquiryModel> GetTransactionEnquiry(int transactionCode, PagingRequest pagingRequest)
        {
            var query = dbContext.AC_TransactionEnquiry.Where(p => p.TransactionCode == transactionCode)
                .Select(p => new TransactionEnquiryModel
                {
                    TransactionEnquiryId = p.TransactionEnquiryId,
                    TransactionCode = p.TransactionCode,
                    AuthorityCode = p.AuthorityCode,
                    Content = p.Content,
                    Status = p.Status,
                    PenaltyDepartmentCode = p.PenaltyDepartmentCode,
                    AuthorityName = dbContext.AC_Authority.Where(x => x.AuthorityCode == p.AuthorityCode).Select(x => (LanguageId == Languages.Arabic) ? x.Arabic_Name : x.Name).FirstOrDefault(),
                });
            // Paging is applied to the still-unexecuted query, so the database returns only the
            // requested page.
            return query.ToPagingResult(pagingRequest, 0);
        }

        #endregion
    }
}
