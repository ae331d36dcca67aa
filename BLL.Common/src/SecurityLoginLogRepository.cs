/*
 * Writes login audit entries and reads them back for paged lists and a per-user last-login report,
 * through an Entity Framework context owned by each instance. Both readers start from the same
 * base query, which keeps only entries that have a user name and a user code. ApplayQuickSearch
 * narrows that query by free text or by a date. Results are projected straight into
 * SecurityLoginLogModel, and the display name is taken in Arabic or the default language according
 * to LanguageId.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DALTATOArchitectureBase.Paging;
using DAL.Common;

using Models.Base;
using BLL.Base;
using Models.Common;
using Models.WorkFlow;
using DALTATOArchitectureBase.ExtensionMethods;
using System.Data.Entity;
#endregion

namespace BLL.Common
{
    public class SecurityLoginLogRepository : BaseRepository, IDisposable
    {
        #region fields
        private bool _disposed;
        private readonly CommonEntities _dbContext;
        #endregion

        #region Constructor
        public SecurityLoginLogRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        #endregion

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            // Marked disposed even when called a second time, so the context is disposed at most
            // once through this path.
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Function is used for addition of records in the database
        /// </summary>
        /// <param name="model">Model Object</param>
        /// <returns>Code of the new record</returns>
        public int AddLog(SecurityLoginLogModel model)
        {
            // The new entry's generated code is read back after SaveChanges and returned.
            SecurityLoginLog newSecurityLoginLog = Mapper.Map<SecurityLoginLogModel, SecurityLoginLog>(model);
            _dbContext.SecurityLoginLogs.Add(newSecurityLoginLog);
            OperationResult = _dbContext.SaveChanges();
            return newSecurityLoginLog.SecurityLoginLogCode;
        }

        /// <summary>
        /// Function is used to get all records
        /// </summary>
        /// <returns>Collection of Rows</returns>
        public PagingResult<SecurityLoginLogModel> GetAllSecurityLoginLog(AuditActionModel search, bool isQuickSearch, string srchQuickSearch, PagingRequest pagingRequest)
        {
            // Entries without a user name or without a user code are left out of every list built
            // here.
            var newQuery1 = _dbContext.SecurityLoginLogs.Where(p =>
                    !string.IsNullOrEmpty(p.UserName) && p.SecurityUserCode != null);
            // Quick search and the detailed filters are exclusive: with quick search text, the
            // user and date filters are ignored.
            if (isQuickSearch == true && !string.IsNullOrEmpty(srchQuickSearch))
            { newQuery1 = ApplayQuickSearch(srchQuickSearch, newQuery1); }
            else
            {
                // Each filter is skipped when its value is null. Dates are compared on the day
                // only, and both ends are inclusive, so a ToDate covers that whole day.
                newQuery1 = newQuery1.Where(p => search.SrchUserCode == null || p.SecurityUserCode == search.SrchUserCode)
                    .Where(p => search.FromDate == null || DbFunctions.TruncateTime(p.LoginDate) >= DbFunctions.TruncateTime(search.FromDate))
                    .Where(p => search.ToDate == null || DbFunctions.TruncateTime(p.LoginDate) <= DbFunctions.TruncateTime(search.ToDate));
            }
            // When the caller gives no sort, the newest logins come first; this sort is stored on
            // the caller's pagingRequest object.
            if (pagingRequest.Sort == null)
            {
                var sortdefault = new SortObject[]
                {
                    new SortObject()
                    {
                        ColumnName ="LoginDate",
                        SortDirection = SortDirection.Descending
                    }
                };
                pagingRequest.Sort = sortdefault;
            }
            // The projection runs in the database, and ToPagingResult pages the projected rows
            // with pagingRequest.
            return newQuery1.Select(p => new SecurityLoginLogModel
            {
                SecurityLoginLogCode = p.SecurityLoginLogCode,
                SecurityUserCode = p.SecurityUserCode,
                LoginDate = p.LoginDate,
                LoginType = p.LoginType,
                Status = p.Status,
                IPAddress = p.IPAddress,
                UserName = p.UserName,
                WinUserName = p.WinUserName,
                NameUser = (LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name)
            }).ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Function is used to register the history of login for Log In Reports
        /// </summary>
        /// <returns></returns>
        public List<SecurityLoginLogModel> RegisterHistoryLastLogin(bool isQuickSearch, string srchQuickSearch)
        {
            // The quick search here only chooses which users appear; the per-user query below does
            // not apply it again.
            var newQuery1 = _dbContext.SecurityLoginLogs.Where(p =>
                     !string.IsNullOrEmpty(p.UserName) && p.SecurityUserCode != null);
                
            if (isQuickSearch == true && !string.IsNullOrEmpty(srchQuickSearch))
            { newQuery1 = ApplayQuickSearch(srchQuickSearch, newQuery1); }

            // One entry per distinct user code that survives the filters.
            var registerId = newQuery1.Select(x => x.SecurityUserCode).Distinct().ToList();

            List<SecurityLoginLogModel> list = new List<SecurityLoginLogModel>();

            foreach (var item in registerId)
            {
                // For each user, picks the newest successful entry with LoginType "Log In"; failed
                // attempts and other login types are never the result.
                SecurityLoginLogModel  dataItem = _dbContext.SecurityLoginLogs.Where(x => x.SecurityUserCode == item && x.Status == (int)AuthenticationResultStatus.Succeeded && x.LoginType == "Log In").OrderByDescending(x => x.LoginDate).Select(p => new SecurityLoginLogModel
                    {
                        SecurityLoginLogCode = p.SecurityLoginLogCode,
                        SecurityUserCode = p.SecurityUserCode,
                        LoginDate = p.LoginDate,
                        LoginType = p.LoginType,
                        Status = p.Status,
                        IPAddress = p.IPAddress,
                        UserName = p.UserName,
                        WinUserName = p.WinUserName,
                        NameUser = (LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name)
                    }).FirstOrDefault();

                // Users with no successful "Log In" entry are left out of the report.
                if (dataItem != null)
                    list.Add(dataItem);
            }
            // Sorted in memory, so the user with the most recent successful login comes first.
            return list.OrderByDescending(x => x.LoginDate).ToList();          
        }

        private IQueryable<SecurityLoginLog> ApplayQuickSearch(string srchQuickSearch, IQueryable<SecurityLoginLog> query)
        {
            // When the text parses as a date, entries logged on that day match as well.
            DateTime? dateNewFromat = CommonFunctions.TryParseStringToDate(srchQuickSearch);

            // IP address and Windows user name match by substring, while the user name must match
            // exactly.
            query = query.Where(p => p.IPAddress.Contains(srchQuickSearch) ||
                        p.UserName == srchQuickSearch ||  p.WinUserName.Contains(srchQuickSearch)  ||
                         DbFunctions.TruncateTime(p.LoginDate) == dateNewFromat
                );

            return query;
        }
    }
}
