/*
 * Builds the dashboard list of pending transactions for one authority. GetTransactionModelsPending
 * first loads candidate transactions through GetPendingTransactions. GetPreparePendingAuthority
 * then fills three caller-owned lists in chunks: the latest history row, the latest reply and the
 * need-reply authority rows. For each transaction, PendingAuthorityCode picks the authority that
 * holds it, the holder's name is attached in the repository's language, and the type argument
 * keeps either the caller's own items or everyone else's. The connection string and language are
 * set once in the constructor and shared by every query.
 */
using Dapper;
using DAL.Base45;
using Models.AdminComm;
using Models.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace BLL.Common
{
    public class ACDashboardRepositoryNew
    {

        /// <summary>
        /// Used twice: the SQL picks Arabic_Name when the enum's integer value is 1, and
        /// PendingAuthorityName picks it when the value equals Languages.Arabic.
        /// </summary>
        protected Languages LanguageId { get; private set; }
        protected string ConnectionString { get; private set; }
        public ACDashboardRepositoryNew(string connectionString, Languages language)
        {
            this.ConnectionString = connectionString;
            this.LanguageId = language;
        }

        /// <summary>
        /// A null authorityCode returns an empty list before any query runs. Type 1 keeps
        /// transactions held by authorityCode and type 2 keeps those held by anyone else. Any other
        /// type still sets names on the loaded transactions but returns an empty list. For example,
        /// with authorityCode 7, a transaction resolved to holder 7 is returned only for type 1,
        /// and one resolved to 12 only for type 2.
        /// </summary>
        public List<TransactionModel> GetTransactionModelsPending(int? authorityCode, int acAuthorityCode, int ceoAuthorityCode, int acMode, Int32 type, byte locationCode, bool isPendingOnOneAuthority)
        {
            List<TransactionModel> lstPending = new List<TransactionModel>();

            if (authorityCode == null)
                return lstPending;

            List<TransactionModel> lstTransactions = GetPendingTransactions(authorityCode, acMode, locationCode);

            // These start empty and are filled in place by GetPreparePendingAuthority.
            // transHistories stays empty unless isPendingOnOneAuthority is true, so
            // PendingAuthorityCode then skips the history rule.
            List<TransactionHistoryModel> transHistories = new List<TransactionHistoryModel>();
            List<TransactionReplyModel> transReplies = new List<TransactionReplyModel>();
            List<TransactionAuthorityModel> transAuthorities = new List<TransactionAuthorityModel>();

            GetPreparePendingAuthority(authorityCode, isPendingOnOneAuthority, lstTransactions, transHistories, transReplies, transAuthorities);


            StringBuilder q2 = new StringBuilder();

            // Every authority is read once here and searched in memory inside the loop, rather
            // than queried per transaction.
            q2.AppendLine(" Select AuthorityCode, AuthoritySerial,Name, Arabic_Name from AC_Authority");

            var authoritiesObj = DapperDataLayer.Query<AuthorityModel>(this.ConnectionString,
                        q2.ToString(), null).ToList();

            foreach (var transaction in lstTransactions)
            {

                // Each code has at most one history row and one reply row, because the queries
                // keep only RN = 1. Where several need-reply authority rows exist, only the first
                // is used.
                var transHistory = transHistories.Where(p => p.TransactionCode == transaction.TransactionCode).FirstOrDefault();

                var lastReply = transReplies.Where(p => p.TransactionCode == transaction.TransactionCode).FirstOrDefault();

                var transAuthority = transAuthorities.Where(p => p.TransactionCode == transaction.TransactionCode).FirstOrDefault();

                int pendingAuthorityCode = this.PendingAuthorityCode(transaction, transHistory, lastReply, transAuthority, acAuthorityCode, ceoAuthorityCode, isPendingOnOneAuthority);

                // authorityCode is known to be non-null here, so this is a plain value comparison.
                // A resolved code of 0 never matches a real caller code of 7.
                bool isCurrentAuthority = pendingAuthorityCode == authorityCode;

                var authorityObj = authoritiesObj.Where(p => p.AuthorityCode == pendingAuthorityCode).Select(p => new AuthorityModel
                {
                    AuthoritySerial = p.AuthoritySerial,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name

                }).FirstOrDefault();

                // When no authority row matches, for example a resolved code of 0,
                // PendingAuthorityName is left as it was.
                if (authorityObj != null)
                {
                    transaction.PendingAuthorityName = LanguageId == Languages.Arabic ? authorityObj.Arabic_Name : authorityObj.Name;
                }

                // && binds tighter than ||, so this reads (type 1 and current) or (type 2 and not
                // current).
                if (type == 1 && isCurrentAuthority || type == 2 && !isCurrentAuthority)
                {
                    lstPending.Add(transaction);
                }
            }

            return lstPending;
        }

        private void GetPreparePendingAuthority(int? authorityCode, bool isPendingOnOneAuthority, List<TransactionModel> lstTransactions, List<TransactionHistoryModel> transHistories, List<TransactionReplyModel> transReplies, List<TransactionAuthorityModel> transAuthorities)
        {
            using (IDbConnection db = new SqlConnection(this.ConnectionString))
            {
                foreach (List<int?> trnsactionsCodes in SplitList(lstTransactions.Select(x => x.TransactionCode).ToList(), 2000))
                {
                    if (isPendingOnOneAuthority)
                    {
                        StringBuilder q3 = new StringBuilder();
                        q3.AppendLine(" WITH transHistory AS ( ");
                        // Keeps the newest history row per transaction by ChangeDate. Its
                        // AuthorityExportCode feeds the first rule in PendingAuthorityCode.
                        q3.AppendLine(" SELECT TransactionCode,AuthorityExportCode , ROW_NUMBER() OVER(PARTITION BY TransactionCode ORDER BY ChangeDate DESC) AS RN");
                        q3.AppendLine(" FROM AC_TransactionHistory ");
                        q3.AppendLine(" WHERE TransactionCode IN @Codes )");
                        q3.AppendLine("  SELECT * FROM transHistory WHERE RN = 1 ");

                        var outHistories = db.Query<TransactionHistoryModel>(q3.ToString(), new
                        {
                            Codes = trnsactionsCodes
                        }, commandType: CommandType.Text).ToList();

                        transHistories.AddRange(outHistories);

                    }

                    StringBuilder q4 = new StringBuilder();
                    q4.AppendLine("  WITH transReply AS (");
                    // Keeps the newest reply per transaction by CreationDate. When two replies
                    // share a date, which one is kept is up to SQL Server.
                    q4.AppendLine("  SELECT * , ROW_NUMBER() OVER(PARTITION BY TransactionCode ORDER BY CreationDate DESC) AS RN");
                    q4.AppendLine(" FROM AC_TransactionReply");
                    q4.AppendLine(" WHERE TransactionCode IN @Codes )");
                    q4.AppendLine("  SELECT * FROM transReply WHERE RN = 1");


                    var outReplies = db.Query<TransactionReplyModel>(q4.ToString(), new
                    {
                        Codes = trnsactionsCodes
                    }, commandType: CommandType.Text).ToList();

                    transReplies.AddRange(outReplies);

                    StringBuilder q5 = new StringBuilder();
                    q5.AppendLine(" Select TransactionCode, AuthorityCode from AC_TransactionAuthority  ");
                    // Only rows for the caller's own authority that still need a reply are
                    // returned. This is the fallback that PendingAuthorityCode uses last.
                    q5.AppendLine(" WHERE AuthorityCode=@authorityCode AND NeedReply=1  AND TransactionCode IN @Codes ");

                    var outAuthorities = db.Query<TransactionAuthorityModel>(q5.ToString(), new
                    {
                        Codes = trnsactionsCodes,
                        authorityCode = authorityCode ?? 0
                    }, commandType: CommandType.Text).ToList();

                    transAuthorities.AddRange(outAuthorities);
                }

            }
        }

        /// <summary>
        /// The authority's kind is read first and chooses the WHERE condition. If no row is found,
        /// the kind is 0 and the default branch applies.
        /// </summary>
        private List<TransactionModel> GetPendingTransactions(int? authorityCode, int acMode, byte locationCode)
        {
            StringBuilder q1 = new StringBuilder();
            q1.AppendLine(string.Format("SELECT AuthorityKind FROM AC_Authority WHERE AuthorityCode = {0} ", authorityCode ?? 0));
            var authorityKind = DapperDataLayer.Query<byte>(this.ConnectionString,
                       q1.ToString(), null).FirstOrDefault();

            var authorityCodeValue = (authorityCode ?? 0);

            using (IDbConnection db = new SqlConnection(this.ConnectionString))
            {
                string condition = "";

                // Kind 1 also sees every transaction in status 3, whoever it belongs to.
                if (authorityKind == 1)
                {
                    condition = $@"
                (
                    (transactions.AuthorityCode = {authorityCodeValue} AND transactions.TransactionStatusCode NOT IN (5,1))
                    OR
                    (transAuthority.AuthorityCode = {authorityCodeValue} AND transactions.TransactionStatusCode IN (4,7))
                    OR
                    (transactions.TransactionStatusCode = 3)
                )";
                }
                else if (authorityKind == 2 && acMode == 26)
                {
                    // Kind 2 in AC mode 26 filters by location instead of authority, matching
                    // either the transaction's own location or any of its AC_TransactionLocation
                    // rows.
                    condition = $@"
                (
                    (transactions.LocationCode = {locationCode} OR TransLocation.LocationCode = {locationCode})
                    AND transactions.TransactionStatusCode NOT IN (5,1)
                )";
                }
                else
                {
                    condition = $@"
                (
                    (transactions.AuthorityCode = {authorityCodeValue} AND transactions.TransactionStatusCode NOT IN (5,1))
                    OR
                    (transAuthority.AuthorityCode = {authorityCodeValue} AND transactions.TransactionStatusCode IN (4,7))
                )";
                }

                StringBuilder sb = new StringBuilder();

                sb.AppendLine("WITH Notes AS ( ");
                // Takes each transaction's latest note, by highest TransactionNoteCode, as the
                // Comment column.
                sb.AppendLine(" SELECT TransactionCode, Note, ROW_NUMBER() OVER(PARTITION BY TransactionCode ORDER BY TransactionNoteCode DESC) AS RN ");
                sb.AppendLine("FROM AC_TransactionNotes) ");
                // The joins to AC_TransactionAuthority and AC_TransactionLocation can repeat a
                // transaction once per matching row. None of their columns are selected, so
                // DISTINCT folds those repeats back to one row.
                sb.AppendLine(" SELECT DISTINCT ");
                sb.AppendLine(" transactions.TransactionStatusCode,transactions.AuthorityCode,transactions.TransactionCode,");
                sb.AppendLine(" transactions.TransactionSerial,transactions.TransactionYear, transactions.AuthoritySerial,");
                sb.AppendLine(" transactions.TransactionDate, transactions.Subject,");
                sb.AppendLine(" CASE WHEN @LanguageId = 1 THEN priorityDegree.Arabic_Name  ELSE priorityDegree.Name END AS PriorityDegreeName, ");
                sb.AppendLine(" CASE WHEN @LanguageId = 1 THEN transStatus.Arabic_Name ELSE transStatus.Name END AS TransactionStatusName, ");
                sb.AppendLine(" transStatus.StatusColor,transactions.IsExternal, priorityDegree.DegreeColor,");
                sb.AppendLine(" CASE WHEN @LanguageId = 1 THEN authorityReleas.Arabic_Name ELSE authorityReleas.Name END AS AuthorityName, ");
                sb.AppendLine(" transactions.LocationCode, note.Note AS Comment");
                sb.AppendLine(" FROM AC_Transaction transactions");

                sb.AppendLine(" left JOIN AC_PriorityDegree priorityDegree ON priorityDegree.PriorityDegreeCode = transactions.PriorityDegreeCode");
                sb.AppendLine(" left JOIN AC_TransactionStatus transStatus ON transStatus.TransactionStatusCode = transactions.TransactionStatusCode");
                sb.AppendLine(" left JOIN AC_Authority authorityReleas ON authorityReleas.AuthorityCode = transactions.AuthorityCode");
                sb.AppendLine(" left JOIN Notes note ON note.TransactionCode = transactions.TransactionCode AND note.RN = 1");
                sb.AppendLine(" left JOIN AC_TransactionAuthority transAuthority ON transAuthority.TransactionCode = transactions.TransactionCode");
                sb.AppendLine(" left JOIN AC_TransactionLocation TransLocation ON TransLocation.TransactionCode = transactions.TransactionCode");
                sb.AppendLine(" where " + condition + "");

                return db.Query<TransactionModel>(sb.ToString(), new
                {
                    LanguageId = (int)LanguageId

                }, commandType: CommandType.Text).Distinct().ToList();
            }
        }

        /// <summary>
        /// Rules are tried in a fixed order and the first match wins. First comes the latest
        /// history export code, but only in one-authority mode. Next is the transaction status:
        /// authority-side statuses give the transaction's own authority, and the AC and CEO
        /// incoming statuses give the codes passed in. Then the latest reply applies the same
        /// status checks, falling back to the reply's export authority. For example, status
        /// InACIncomingManager returns acAuthorityCode whatever the reply says.
        /// </summary>
        public int PendingAuthorityCode(TransactionModel transaction, TransactionHistoryModel transHistory, TransactionReplyModel lastReply, TransactionAuthorityModel transAuthority, int acAuthorityCode, int ceoAuthorityCode, bool isPendingOnOneAuthority)
        {
            // The ?? 0 cannot take effect, since the value was just checked as non-null.
            if (isPendingOnOneAuthority && transHistory?.AuthorityExportCode != null)
                return transHistory.AuthorityExportCode ?? 0;

            if (transaction.TransactionStatusCode == (byte)TransactionStatus.InAuthorityIncomingManager ||
                transaction.TransactionStatusCode == (byte)TransactionStatus.InAuthorityHeadDepartment)
                return transaction.AuthorityCode;

            if (transaction.TransactionStatusCode == (byte)TransactionStatus.InACIncomingManager)
                return acAuthorityCode;

            if (transaction.TransactionStatusCode == (byte)TransactionStatus.InCEOIncomingManager)
                return ceoAuthorityCode;

            if (lastReply != null)
            {
                if (lastReply.ReplyStatusCode == (byte)TransactionStatus.InAuthorityIncomingManager ||
                lastReply.ReplyStatusCode == (byte)TransactionStatus.InAuthorityHeadDepartment)
                    return lastReply.AuthorityCode;

                if (lastReply.ReplyStatusCode == (byte)TransactionStatus.InACIncomingManager)
                    return acAuthorityCode;

                if (lastReply.ReplyStatusCode == (byte)TransactionStatus.InCEOIncomingManager)
                    return ceoAuthorityCode;

                // A reply whose status is none of the four listed hands the transaction to the
                // authority the reply was exported to.
                return lastReply.ExportAuthorityCode;
            }

            // This is reached only when the status and the latest reply give no answer. Here
            // the caller's need-reply authority row decides, and without one no authority (0)
            // holds it.
            return transAuthority?.AuthorityCode ?? 0;
        }

        /// <summary>
        /// Yields copied ranges lazily, with only the last one shorter. For example, 4500 items in
        /// chunks of 2000 give 2000, 2000 and 500. chunkSize must be positive, because with 0 the
        /// index never advances.
        /// </summary>
        public static IEnumerable<List<T>> SplitList<T>(List<T> source, int chunkSize)
        {
            for (int i = 0; i < source.Count; i += chunkSize)
            {
                yield return source.GetRange(i, Math.Min(chunkSize, source.Count - i));
            }
        }



    }
}
