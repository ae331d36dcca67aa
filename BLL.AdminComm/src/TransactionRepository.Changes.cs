/*
 * Saves changes to transactions and their child rows through an Entity Framework context, and
 * bulk-deletes rows with raw SQL through DapperDataLayer. Most methods load one AC_Transaction by
 * TransactionCode with Single, so a missing or repeated code throws before anything changes. They
 * then alter the tracked entity, add or remove children and call SaveChanges once, storing its row
 * count in OperationResult. Edit, EditPriorty and ReferralTransaction turn a count of zero into 1;
 * the other methods leave it as is. DeleteAllTransactions empties a fixed list of tables in one
 * batch and then removes notifications.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using AutoMapper;
using BLL.Base;
using BLL.Common;
using DAL.AdminComm;
using DAL.Base45;
using Models.AdminComm;
using Models.Base;
using Models.Common;
using Models.Dashboard;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>, IDisposable
    {
        /// <summary>
        /// Copies the model's scalar values onto the stored transaction and replaces its authority
        /// and file rows with mapped copies of the model's lists. History items from the model are
        /// only appended, and no existing history row is removed. The Includes load the child
        /// collections, so the removals below see the existing rows. TransactionAuthorities,
        /// TransactionFiles and TransactionHistories must be non-null, or the foreach loops throw.
        /// </summary>
        public void Edit(TransactionModel model)
        {
            // Single parent record
            AC_Transaction transaction = dbContext.AC_Transaction
                .Include(p => p.AC_TransactionAuthorities)
                .Include(p => p.AC_TransactionFiles)
                .Include(p => p.AC_TransactionHistories)
                .Single(p => p.TransactionCode == model.TransactionCode);

            // SetValues overwrites every entity property that has a matching name on the model,
            // including values the model leaves at their defaults, so the model must carry the
            // transaction's full current state.
            dbContext.Entry(transaction).CurrentValues.SetValues(model);



            // Delete children

            dbContext.AC_TransactionAuthority.RemoveRange(transaction.AC_TransactionAuthorities
                .Where(p => p.TransactionCode == model.TransactionCode));
            // The loaded authorities were marked for deletion just above. Their replacements are
            // added through the navigation collection, so EF links them to this transaction when
            // it saves.
            foreach (var item in model.TransactionAuthorities)
            {
                DAL.AdminComm.AC_TransactionAuthority child = Mapper.Map<TransactionAuthorityModel, AC_TransactionAuthority>(item);
                transaction.AC_TransactionAuthorities.Add(child);
            }

            // Files are replaced the same way as authorities: the old rows are deleted and the
            // model's list is inserted.
            dbContext.AC_TransactionFile.RemoveRange(transaction.AC_TransactionFiles
                .Where(p => p.TransactionCode == model.TransactionCode));
            foreach (var item in model.TransactionFiles)
            {
                DAL.AdminComm.AC_TransactionFile child = Mapper.Map<TransactionFileModel, AC_TransactionFile>(item);
                transaction.AC_TransactionFiles.Add(child);
            }
            // Histories are appended only, so each call adds the model's history items as new rows
            // beside the earlier ones.
            foreach (var item in model.TransactionHistories)
            {
                 DAL.AdminComm.AC_TransactionHistory child = Mapper.Map<TransactionHistoryModel, AC_TransactionHistory>(item);
                 transaction.AC_TransactionHistories.Add(child);
             }
            

            //save all entities

            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns the number of rows written, which is 0 when nothing differed;
            // here that case is reported as 1.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        /// <summary>
        /// Writes the model's matching scalar values onto the transaction without loading or
        /// touching any child rows. Every property matched by SetValues is overwritten, not only
        /// the priority.
        /// </summary>
        public void EditPriorty(TransactionModel model)
        {
            var Trans = dbContext.AC_Transaction.Single(p => p.TransactionCode == model.TransactionCode);

            dbContext.Entry(Trans).CurrentValues.SetValues(model);


            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }


        /// <summary>
        /// Reads the transaction's status without changing anything. It returns -1 for Delayed, -2
        /// for Skipped, -3 for Closed and 1 for any other status, so a Closed transaction gives -3.
        /// Single throws if the id matches no row.
        /// </summary>
        public int ValidateDelete(int id)
        {
            AC_Transaction transaction = dbContext.AC_Transaction
                .Single(p => p.TransactionCode == id);

            if (transaction.TransactionStatusCode == (int)ApplicationEnums.TransactionStatus.Delayed)
                return -1;
            else if (transaction.TransactionStatusCode == (int)ApplicationEnums.TransactionStatus.Skipped)
                return -2;
            else if (transaction.TransactionStatusCode == (int)ApplicationEnums.TransactionStatus.Closed)
                return -3;

            return 1;
        }




        /// <summary>
        /// Queries and removes the transaction's rows in six child tables, then the transaction
        /// itself, all in one SaveChanges. It does not call ValidateDelete, so any status check is
        /// left to the caller. OperationResult is the raw row count.
        /// </summary>
        public void Delete(int id)
        {
            AC_Transaction transaction = dbContext.AC_Transaction
                .Single(p => p.TransactionCode == id);


            dbContext.AC_TransactionAuthority.RemoveRange(dbContext.AC_TransactionAuthority.Where(p => p.TransactionCode == transaction.TransactionCode));
            dbContext.AC_TransactionFile.RemoveRange(dbContext.AC_TransactionFile.Where(p => p.TransactionCode == transaction.TransactionCode));
            dbContext.AC_TransactionHistory.RemoveRange(dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transaction.TransactionCode));
            dbContext.AC_TransactionLocation.RemoveRange(dbContext.AC_TransactionLocation.Where(p => p.TransactionCode == transaction.TransactionCode));
            dbContext.AC_TransactionNotes.RemoveRange(dbContext.AC_TransactionNotes.Where(p => p.TransactionCode == transaction.TransactionCode));
            dbContext.AC_TransactionRelated.RemoveRange(dbContext.AC_TransactionRelated.Where(p => p.TransactionCode == transaction.TransactionCode));


            dbContext.AC_Transaction.Remove(transaction);
            OperationResult = dbContext.SaveChanges();
        }



        /// <summary>
        /// Works like Edit, but keeps the stored Body, AuthorityContent, category and template by
        /// first writing them back into the caller's model, so SetValues cannot change them. File
        /// rows are left alone.
        /// </summary>
        public void ReferralTransaction(TransactionModel model)
        {
            AC_Transaction transaction = dbContext.AC_Transaction
               .Include(p => p.AC_TransactionAuthorities)
             .Include(p => p.AC_TransactionHistories)
                .Single(p => p.TransactionCode == model.TransactionCode);

            // This changes the caller's model object, not a copy, and the caller sees the stored
            // values afterwards.
            model.Body = transaction.Body;  
            model.AuthorityContent = transaction.AuthorityContent;
            model.TransactionCategoryCode = transaction.TransactionCategoryCode;
            model.TransactionTemplateCode = transaction.TransactionTemplateCode;

            dbContext.Entry(transaction).CurrentValues.SetValues(model);



            // Authorities are replaced as in Edit, while the history items that follow are
            // appended.
            dbContext.AC_TransactionAuthority.RemoveRange(transaction.AC_TransactionAuthorities
               .Where(p => p.TransactionCode == model.TransactionCode));
            foreach (var item in model.TransactionAuthorities)
            {
                DAL.AdminComm.AC_TransactionAuthority child = Mapper.Map<TransactionAuthorityModel, AC_TransactionAuthority>(item);
                transaction.AC_TransactionAuthorities.Add(child);
            }


            foreach (var item in model.TransactionHistories)
            {
                DAL.AdminComm.AC_TransactionHistory child = Mapper.Map<TransactionHistoryModel, AC_TransactionHistory>(item);
                transaction.AC_TransactionHistories.Add(child);
            }


            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }


        /// <summary>
        /// Sets the status to Closed and appends one history row recording the closing user, date,
        /// Hijri date, comment and authority. The row is added through the loaded navigation
        /// collection, so it takes the transaction's code on save. A zero row count is not mapped
        /// to 1 here.
        /// </summary>
        public void CloseTransaction(int id, int userCode,DateTime date,string dateHijri,string comment,int authorityCode)
        {
            var trans = dbContext.AC_Transaction
                 .Include(p => p.AC_TransactionHistories)
                .Single(p => p.TransactionCode == id);
            trans.TransactionStatusCode = (Int32)ApplicationEnums.TransactionStatus.Closed;

            trans.AC_TransactionHistories.Add(new AC_TransactionHistory()
            {
                TransactionStatusCode = (Int32)ApplicationEnums.TransactionStatus.Closed,
                ChangedBy = userCode,
                ChangeDate = date,
                ChangeDateHijri = dateHijri,
                Comment = comment,
                AuthorityReleaseCode=authorityCode
            });
            // Marking the entity Modified makes EF write every scalar column of the transaction,
            // not only the status.
            dbContext.Entry(trans).State = System.Data.Entity.EntityState.Modified;
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// Empties the listed tables without any filter, then deletes notifications. The batch runs
        /// the DELETE statements in list order. AC_Transaction comes last, after the tables keyed
        /// by TransactionCode that Delete also clears.
        /// </summary>
        public void DeleteAllTransactions()
        {
            try
            {
                var error = 0;
                var tablesNames = new List<string> { "AC_TransactionAuthorityImage", "AC_DecisionAuthority", 
                        "AC_DecisionFile","AC_DecisionLocation", "AC_Decision", "AC_EmpTransactionHistory", "AC_EmpTransactionFile","AC_EmpTransaction",
                         "AC_TransactionEnquiryReply","AC_TransactionEnquiry","AC_TransactionHistory",
                         "AC_TransactionReplyFile","AC_TransactionReply", "AC_TransactionAuthority","AC_TransactionFile",
                        "AC_TransactionLocation", "AC_TransactionNotes", "AC_TransactionRelated",  "AC_Transaction" };
                // All DELETE statements run as one batch with an hour's timeout. ExecuteQuery
                // rethrows a failure, so OperationResult is not set and notifications are not
                // removed when the batch fails.
                ExecuteQuery(tablesNames, error);
                RemoveNotification();
                OperationResult = 1;
            }

            catch (Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// Runs two statements, each with an hour's timeout. The first deletes NotificationUser
        /// rows whose notification has a type joined to EmailTemplateType with the given
        /// AppModuleCode. The second deletes those notifications. Because both use the same join
        /// and filter, the user rows are removed before the notifications they point to.
        /// </summary>
        private void RemoveNotification()
        {
            StringBuilder query = new StringBuilder();
            query.AppendLine("DELETE NU FROM notificationUser NU INNER JOIN Notification N ON NU.NotificationCode =N.NotificationCode");
            query.AppendLine("INNER JOIN EmailTemplateType ETT ON N.NotificationTypeCode=ETT.EmailTemplateTypeCode");
            query.AppendLine("WHERE ETT.AppModuleCode=2");
            DapperDataLayer.ExecuteWithCommandTimeout(ConnectionString, query.ToString(), 60 * 60);

            query = new StringBuilder();
            query.AppendLine("DELETE N FROM notification N ");
            query.AppendLine("INNER JOIN EmailTemplateType ETT ON N.NotificationTypeCode=ETT.EmailTemplateTypeCode");
            query.AppendLine("WHERE ETT.AppModuleCode=2");
            DapperDataLayer.ExecuteWithCommandTimeout(ConnectionString, query.ToString(), 60 * 60);

        }



        /// <summary>
        /// Appends to the builder it is given, so any text already in it runs in the same command.
        /// The code list is pasted into IN (...) as written, so it must be a non-empty,
        /// comma-separated list; an empty string gives IN() and the statement fails.
        /// </summary>
        private void DeleteNotificationUser(StringBuilder queryNotif, string notificationCodeListString)
        {
            queryNotif.AppendLine(" DELETE  FROM NotificationUser");
            queryNotif.AppendLine(" WHERE NotificationCode in(" + notificationCodeListString + ")");
            DapperDataLayer.Execute(ConnectionString, queryNotif.ToString());
        }

        /// <summary>
        /// Builds one statement per table, so ["A", "B"] becomes "Delete From A" and "Delete From
        /// B" on separate lines, and sends them as one command.
        /// </summary>
        private void ExecuteQuery(List<string> tableNams, int error)
        {
            try
            {
                var query = new StringBuilder();
                foreach (var item in tableNams)
                {
                    query.AppendLine("Delete From " + item + " ");

                }
                DapperDataLayer.ExecuteWithCommandTimeout(ConnectionString, query.ToString(),3600);
            }
            catch (Exception)
            {

                error++;
                throw;
            }
        }
        

        /// <summary>
        /// Sets the priority degree and inserts a mapped history row in the same SaveChanges. The
        /// history is added through the DbSet, not the navigation collection, so transHistory must
        /// already carry the TransactionCode. Marking the transaction Modified writes all of its
        /// scalar columns.
        /// </summary>
        public void ChangePriorityDegree(int transactionCode, int priorityDegreeCode, TransactionHistoryModel transHistory)
        {
            var trans = dbContext.AC_Transaction
              .Single(p => p.TransactionCode == transactionCode);
            trans.PriorityDegreeCode = priorityDegreeCode;

            dbContext.Entry(trans).State = System.Data.Entity.EntityState.Modified;

            AC_TransactionHistory childTransHistory = Mapper.Map<TransactionHistoryModel, AC_TransactionHistory>(transHistory);
            dbContext.AC_TransactionHistory.Add(childTransHistory);
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// Sets the status to Referral and, in one SaveChanges, adds an authority row for
        /// ceoAuthorityCode with NeedReply set, a location row for mainLocationCode and the mapped
        /// history row. Existing authorities and locations are kept, and the new rows are added
        /// beside them.
        /// </summary>
        public void ReferralTransactionToMainCompany(TransactionHistoryModel transHistory, Byte mainLocationCode, int ceoAuthorityCode)
        {
            var trans = dbContext.AC_Transaction
              .Single(p => p.TransactionCode == transHistory.TransactionCode);
            trans.TransactionStatusCode = (int)ApplicationEnums.TransactionStatus.Referral;

            dbContext.Entry(trans).State = System.Data.Entity.EntityState.Modified;

            dbContext.AC_TransactionAuthority.Add(new AC_TransactionAuthority()
            {
                AuthorityCode = ceoAuthorityCode,
                TransactionCode = transHistory.TransactionCode,
                NeedReply = true
            });

            dbContext.AC_TransactionLocation.Add(new AC_TransactionLocation()
            {
                LocationCode = mainLocationCode,
                TransactionCode = transHistory.TransactionCode
            });

            AC_TransactionHistory childTransHistory = Mapper.Map<TransactionHistoryModel, AC_TransactionHistory>(transHistory);
            dbContext.AC_TransactionHistory.Add(childTransHistory);
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// Finds this transaction's history rows exported by any of the given authorities that are
        /// not yet marked received, then copies the receipt fields onto each. With the default null
        /// handling of EF, the != true test also matches rows where IsRecieved is null. An empty id
        /// list matches nothing, and SaveChanges then returns 0.
        /// </summary>
        public void UpdateTransactionHistoryReceiving(TransactionHistoryModel transHistory, List<int?> myAuthoritiesIdz)
        {
            var transactionHistories = dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transHistory.TransactionCode)
                .Where(p => myAuthoritiesIdz.Contains(p.AuthorityExportCode))
                .Where(p => p.IsRecieved != true)
                .ToList();

            foreach (var item in transactionHistories)
            {
                item.IsRecieved = transHistory.IsRecieved;
                item.RecievedBy = transHistory.RecievedBy;
                item.ReceivingDate = transHistory.ReceivingDate;
                item.ReceivingDateHijri = transHistory.ReceivingDateHijri;
                dbContext.Entry(item).State = System.Data.Entity.EntityState.Modified;
            }
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// Maps and inserts each history item, then saves them all in one call. An empty list saves
        /// nothing and sets OperationResult to 0.
        /// </summary>
        public void SaveTransactionHistories(List<TransactionHistoryModel> model)
        {
            foreach (var item in model)
            {
                AC_TransactionHistory transactionHistory = Mapper.Map<TransactionHistoryModel, AC_TransactionHistory>(item);
                dbContext.AC_TransactionHistory.Add(transactionHistory);
            }
            OperationResult = dbContext.SaveChanges();
        }


        /// <summary>
        /// With no replies, the transaction goes back to NewAccepted and the user's own authority
        /// is used. Otherwise the reply with the highest TransactionReplyCode goes back to
        /// NotReplayed, its authority is used, and the first notification whose EntityCode equals
        /// that reply code is closed; in that case the transaction's status is left unchanged. For
        /// replies 5 and 9, reply 9 is chosen. A New history row is then built from the newest
        /// Skipped history.
        /// </summary>
        public void RevokeSkippedTransaction(int id,int acAuthorityCode,DateTime clientDateTime, string changeDateHijri, int securityUserCode,int userAuthorityCode)
        {
            var authorityCode = userAuthorityCode;
            var Trans = dbContext.AC_Transaction
                .Include(p => p.AC_TransactionHistories)
               .Single(p => p.TransactionCode == id);

            var acTransactionReply = (dbContext.AC_TransactionReply.Where(w => w.TransactionCode == id)).ToList();

            if (acTransactionReply.Count == 0)
            {
                Trans.TransactionStatusCode = (Int32)ApplicationEnums.TransactionStatus.NewAccepted;
                dbContext.Entry(Trans).State = System.Data.Entity.EntityState.Modified;

            }
            else
            {
                // Picks the highest reply code from the loaded list, then loads that reply again
                // by its code, which yields the same tracked entity.
                var transactionReplyCode = (acTransactionReply.OrderByDescending(o => o.TransactionReplyCode)).First().TransactionReplyCode;
                var transactionReplay = dbContext.AC_TransactionReply.Where(w => w.TransactionReplyCode == transactionReplyCode).Single();
                authorityCode = transactionReplay.AuthorityCode;
                transactionReplay.ReplyStatusCode = (Int32)ApplicationEnums.ReplyStatus.NotReplayed;
                dbContext.Entry(transactionReplay).State = System.Data.Entity.EntityState.Modified;

                // The notification is matched on EntityCode alone, and only the first match is
                // closed.
                var notification = dbContext.Notifications.Where(w => w.EntityCode == transactionReplay.TransactionReplyCode).FirstOrDefault();
                if (notification != null)
                {
                    notification.IsClosed = true;
                    dbContext.Entry(notification).State = System.Data.Entity.EntityState.Modified;
                }
            }

            // Reads from the histories loaded by the Include. It takes the highest history code
            // among Skipped entries, or 0 when there are none.
            var acReferralRowId = Trans.AC_TransactionHistories
               .Where(p => p.TransactionStatusCode == (int)ApplicationEnums.TransactionStatus.Skipped)
               .OrderByDescending(p => p.TransactionHistoryCode).Select(p => p.TransactionHistoryCode).FirstOrDefault();

            var referral = dbContext.AC_TransactionHistory.Where(w => w.TransactionHistoryCode == acReferralRowId).SingleOrDefault();

            if (referral != null)
            {
                referral.AuthorityExportCode = authorityCode;
                referral.AuthorityReleaseCode = userAuthorityCode;
                referral.TransactionStatusCode = (int)ApplicationEnums.TransactionStatus.New;
                referral.ChangeDate = clientDateTime;
                referral.ChangeDateHijri = changeDateHijri;
                referral.ChangedBy = securityUserCode;
                referral.Comment = LanguageId == Languages.Arabic ? "تم سحب المعاملة" : "The transaction was revoked";
                // The row was loaded through the context and is already tracked, so Add changes its
                // state to Added and SaveChanges inserts a new history row carrying these values; the
                // Skipped row it was read from is left in the database as it was. If no Skipped
                // history exists, acReferralRowId is 0, the lookup returns null and no history row
                // is added.
                dbContext.AC_TransactionHistory.Add(referral);
            }

            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }
    }
}
