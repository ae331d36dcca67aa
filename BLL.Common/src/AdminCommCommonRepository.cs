/*
 * Runs SQL against the admin-communication tables, mostly as raw text through DapperDataLayer,
 * with one query going through a SqlConnection directly. Three read methods stand alone and each
 * returns a single value or list. They fetch an active authority code, test whether an employee
 * transaction has visible history, and list authority delegations whose end date falls near today.
 * DeleteAllTransactions is the only write path. It first clears the transaction tables through
 * ExecuteQuery, then removes notifications through RemoveNotification, and sets OperationResult to
 * 1 only when both steps complete without throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BLL.Base;
using Dapper;
using DAL.Common;
using Models.AdminComm;
using Models.Base;
using System.Data.SqlClient;
using DAL.Base45;

namespace BLL.Common
{
    /// <summary>
    /// ConnectionString, LanguageId and OperationResult are not declared here, so they come from
    /// BaseRepository; every method either reads the connection string or sets OperationResult.
    /// </summary>
    public class AdminCommCommonRepository : BaseRepository
    {
        private bool _disposed;
        readonly CommonEntities _dbContext;

        /// <summary>
        ///     Intialize the Repository .
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="language"></param>
        public AdminCommCommonRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        
        /// <summary>
        /// Get Authoritycode.
        /// </summary>
        /// <param name="locationCode">
        /// The location code.
        /// </param>
        /// <param name="authorityKind">
        /// The authority kind.
        /// </param>
        /// <returns>System.Int32.</returns>
        public int GetAuthorityByLocationAndKind(Byte locationCode, int authorityKind)
        {
            var sql = new StringBuilder { };
            sql.AppendLine(" Select AuthorityCode from AC_Authority where IsActive=1 and LocationCode= @LocationCode and AuthorityKind= @AuthorityKind  ");
            var parameters = new Dictionary<string, object>
            {
                { "LocationCode", locationCode },
                { "AuthorityKind", authorityKind }
            };
            // When no active row matches, FirstOrDefault on an int sequence returns 0. When
            // several match, the query has no ORDER BY, so the database decides which code comes
            // first.
            return DapperDataLayer.Query<int>(ConnectionString, sql.ToString(), parameters).FirstOrDefault();
        }

        /// <summary>
        ///     IsThereEmpTransactionComments.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>System.Boolean.</returns>
        public bool IsThereEmpTransactionComments(int id)
        {
            var sql = new StringBuilder { };
            // The CASE around EXISTS yields exactly one row holding 0 or 1, so the bool mapping
            // never meets an empty result. Only history rows with IsVisible = 1 count.
            sql.AppendLine(" SELECT CASE  WHEN EXISTS (SELECT 1 FROM AC_EmpTransactionHistory ");
            sql.AppendLine("  WHERE EmpTransactionCode =@EmpTransactionCode AND IsVisible = 1) THEN 1 ELSE 0 END");
            var parameters = new Dictionary<string, object>
            {
                { "EmpTransactionCode", id }
            };

            return DapperDataLayer.Query<bool>(ConnectionString, sql.ToString(), parameters).FirstOrDefault();
        }


        /// <summary>
        ///     Get AuthorityDelegation.
        /// </summary>
        /// <param name="ShowExpiryBeforDays">
        /// The ShowExpiryBeforDays.
        /// </param>

        public List<AuthorityDelegationModel> GetAuthorityDelegation(int ShowExpiryBeforDays)
        {
            // The window is centred on now. With ShowExpiryBeforDays = 7 it runs from seven days
            // ago to seven days ahead, so delegations that ended in the last week or end in the
            // next week qualify. A negative value puts the start after the end, and then nothing
            // matches.
            var expectToDate = DateTime.Now.AddDays(ShowExpiryBeforDays);
            var expectFromDate = DateTime.Now.AddDays(-ShowExpiryBeforDays);

            var sql = new StringBuilder { };

            sql.AppendLine(" SELECT  authorityDelegation.DelegationCode, authorityDelegation.AuthorityCode,  ");
            // Each display name is the authority serial, a hyphen, and then Arabic_Name when
            // @LanguageId is 1, otherwise Name.
            sql.AppendLine("  authority.AuthoritySerial + '-' + CASE  WHEN @LanguageId = 1  THEN authority.Arabic_Name   ELSE authority.Name  END AS AuthorityName, ");
            sql.AppendLine("  authorityDelegator.AuthoritySerial + '-' + CASE  WHEN @LanguageId=1 THEN authorityDelegator.Arabic_Name  ELSE authorityDelegator.Name  ");
            sql.AppendLine(" END AS DelegatedAuthorityName,  ");
            sql.AppendLine(" authorityDelegation.FromDate, authorityDelegation.ToDate, authorityDelegation.CreationDate, ");
            sql.AppendLine("  CASE WHEN @LanguageId=1 THEN securityUser.Arabic_Name ELSE securityUser.Name END AS CreatorName ");
            sql.AppendLine(" FROM AC_AuthorityDelegation authorityDelegation ");
            // These are inner joins, so a delegation is left out whenever its authority, its
            // delegator authority or its creating user has no matching row.
            sql.AppendLine(" INNER JOIN AC_Authority authority  ON authorityDelegation.AuthorityCode = authority.AuthorityCode ");
            sql.AppendLine(" INNER JOIN AC_Authority authorityDelegator  ON authorityDelegation.DelegatorAuthorityCode =authorityDelegator.AuthorityCode ");
            sql.AppendLine("INNER JOIN SecurityUser securityUser  ON authorityDelegation.CreatedBy = securityUser.SecurityUserCode  ");

            sql.AppendLine(" WHERE  authorityDelegation.RowStatusCode = 1 ");
            // Both sides are cast to DATE, which drops the time of day, so both bounds are
            // inclusive whole days.
            sql.AppendLine(" AND CAST(authorityDelegation.ToDate AS DATE)>= CAST(@expectFromDate  AS DATE)  ");
            sql.AppendLine(" AND CAST(authorityDelegation.ToDate AS DATE)<= CAST(@expectToDate AS DATE)  ");

            using (IDbConnection oIDBConnection = new SqlConnection(ConnectionString))
            {
                // The LanguageId enum is cast to int to feed the CASE expressions. ToList reads
                // every row before the using block disposes the connection.
                return
                    oIDBConnection.Query<AuthorityDelegationModel>(sql.ToString(),
                        new
                        {
                            LanguageId = (int)LanguageId,
                            expectFromDate = expectFromDate,
                            expectToDate = expectToDate 
                        }).ToList();
            }
        }
        /// <summary>
        /// Delete All Transactions.
        /// </summary>
        public void DeleteAllTransactions()
        {
            try
            {
                var error = 0;
           
                // Each parent table (AC_Decision, AC_EmpTransaction, AC_Transaction) comes after
                // the tables named for its parts, and the deletes run in exactly this order.
                var tableNams = new List<string>()
                {
                     "AC_TransactionAuthorityImage",
                     "AC_DecisionAuthority",
                     "AC_DecisionFile",
                     "AC_DecisionLocation",
                     "AC_Decision",
              
                    "AC_EmpTransactionHistory",
                   "AC_EmpTransactionFile",
                    "AC_EmpTransaction",
                    "AC_TransactionEnquiryReply",
             

                  "AC_TransactionEnquiry",
                    "AC_TransactionHistory",
                    "AC_TransactionReplyFile",
                    "AC_TransactionReply",
              
                     "AC_TransactionAuthority",
                   "AC_TransactionFile",
                    "AC_TransactionLocation",
                    "AC_TransactionNotes",
                    "AC_TransactionRelated",
                     "AC_Transaction",
                };
                // All 19 deletes go to the database as one batch of text.
                ExecuteQuery(tableNams, error);

                // Notifications are cleared only after the table batch returns. An exception from
                // ExecuteQuery skips this step.
                RemoveNotification();

                OperationResult = 1;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void RemoveNotification()
        {
            var sql = new StringBuilder();
            // Link rows are deleted before their Notification rows because this statement finds
            // them by joining through Notification. If notifications were deleted first, these
            // rows could no longer be matched. Only notification types whose EmailTemplateType has
            // AppModuleCode 2 are affected.
            sql.AppendLine("DELETE NU FROM notificationUser NU INNER JOIN Notification N ON NU.NotificationCode =N.NotificationCode");
            sql.AppendLine("INNER JOIN EmailTemplateType ETT ON N.NotificationTypeCode=ETT.EmailTemplateTypeCode");
            sql.AppendLine("WHERE ETT.AppModuleCode=2");
            DapperDataLayer.ExecuteWithCommandTimeout(ConnectionString, sql.ToString(), 3600);
            
            // A new builder is required here. Appending to the old one would send the first DELETE
            // again in the same batch.
            sql = new StringBuilder();
            sql.AppendLine("DELETE N FROM notification N ");
            sql.AppendLine("INNER JOIN EmailTemplateType ETT ON N.NotificationTypeCode=ETT.EmailTemplateTypeCode");
            sql.AppendLine("WHERE ETT.AppModuleCode=2");
            DapperDataLayer.ExecuteWithCommandTimeout(ConnectionString, sql.ToString(), 3600);
        }

        private void ExecuteQuery(List<string> tableNams, int error)
        {
            try
            {
                var sql = new StringBuilder();
                foreach (var tableNam in tableNams)
                {
                    // SQL cannot take a table name as a parameter, so each name is interpolated
                    // into the text. A list of n names produces n lines of "Delete From <name>".
                    sql.AppendLine($"Delete From {tableNam} ");
                }
                DapperDataLayer.ExecuteWithCommandTimeout(ConnectionString, sql.ToString(), 3600);
            }
            catch (Exception)
            {
                // A failure here is passed on, so DeleteAllTransactions stops before removing
                // notifications and setting OperationResult.
                error++;
                throw;
            }
        }
    }
}
