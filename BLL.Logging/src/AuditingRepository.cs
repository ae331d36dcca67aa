/*
 * Records and queries rows of the AuditAction log table. Reads go through an Entity Framework
 * context that the constructor creates and Dispose releases. They are filtered either by a quick
 * text search or by optional menu, user and date fields, then projected into language-specific
 * models and paged newest first. Writes go either through the context, setting the inherited
 * OperationResult, or through a separate Dapper insert on a new SqlConnection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BLL.Base;
using Dapper;
using DAL.Logging;
using Models.Base;
using Models.Logging;
using DALTATOArchitectureBase.Paging;
using AutoMapper;

namespace BLL.Logging
{
    public class AuditingRepository : BaseRepository, IDisposable
    {
        private bool disposed;
        private readonly LoggingEntities dbContext;
        /// <summary>
        /// Kept for SaveAuditAction, which does not use dbContext and opens a new connection on
        /// each call.
        /// </summary>
        private readonly string _connectionString;

        public AuditingRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _connectionString = connectionString;

            dbContext = new LoggingEntities(connectionString);
        }

        /// <summary>
        /// Only an explicit Dispose call (disposing true) releases the context, and the flag makes
        /// later calls skip it.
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
            GC.SuppressFinalize(this);
        }

        public PagingResult<AuditActionModel> GetAllAuditActions(AuditActionModel search, bool isQuickSearch,
            string srchQuickSearch, PagingRequest pagingRequest)
        {
            var query = dbContext.AuditActions.AsQueryable();
            // Quick search is used only when requested and the text is non-empty. A quick search
            // with empty text falls through to the field filters below, so search must then be
            // non-null.
            if (isQuickSearch && !string.IsNullOrEmpty(srchQuickSearch))
            {
                query = ApplayQuickSearch(srchQuickSearch, query);
            }
            else
            {
                // Each filter is skipped when its search field is null, so an empty model returns
                // every row. Date bounds are inclusive: FromDate alone keeps rows at or after that
                // time.
                query = query.Where(p => !search.MenuCode.HasValue || p.MenuCode == search.MenuCode)
                    .Where(p => !search.SrchUserCode.HasValue || p.UserCode == search.SrchUserCode)
                    .Where(p => !search.FromDate.HasValue || p.TimeAccessed >= search.FromDate)
                    .Where(p => !search.ToDate.HasValue || p.TimeAccessed <= search.ToDate);
            }

            // Sorts newest first before paging. Only display fields are copied, so UserCode,
            // HttpMethod, RequestData and MenuCode are not returned.
            var queryProjection =
                from auditAction in query
                orderby auditAction.TimeAccessed descending
                select new AuditActionModel
                {
                    AuditID = auditAction.AuditID,
                    TimeAccessed = auditAction.TimeAccessed,
                    AreaAccessed = auditAction.AreaAccessed,
                    IPAddress = auditAction.IPAddress,
                    UserDescription = (int)LanguageId == (int)Languages.Arabic ? auditAction.UserDescriptionAr : auditAction.UserDescription,
                    MenuDescription = (int)LanguageId == (int)Languages.Arabic ? auditAction.MenuDescriptionAr : auditAction.MenuDescription,
                    UserNameWin = auditAction.UserNameWin
                };
            return queryProjection.ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Matches the text as a substring of any of the four menu and user description columns, in
        /// either language.
        /// </summary>
        private IQueryable<AuditAction> ApplayQuickSearch(string srchQuickSearch, IQueryable<AuditAction> query)
        {
            query = query.Where(p =>
                p.MenuDescriptionAr.Contains(srchQuickSearch) ||
                p.MenuDescription.Contains(srchQuickSearch) ||
                p.UserDescriptionAr.Contains(srchQuickSearch) ||
                p.UserDescription.Contains(srchQuickSearch));
            return query;
        }

        public void AddAuditAction(AuditActionModel model)
        {
            var audit = Mapper.Map<AuditActionModel, AuditAction>(model);
            dbContext.AuditActions.Add(audit);
            // SaveChanges returns the number of written entries, which is kept for callers to
            // inspect.
            OperationResult = dbContext.SaveChanges();
        }


        public void SaveAuditAction(AuditActionModel model)
        {

            try
            {
                var strInsert = new System.Text.StringBuilder();

                strInsert.AppendLine("insert into AuditAction");
                strInsert.AppendLine("([AuditID],[AreaAccessed] ,[TimeAccessed] ,[UserCode] ,[IPAddress],[HttpMethod],[RequestData]");
                strInsert.AppendLine(",[MenuCode],[UserDescription],[UserDescriptionAr],[MenuDescription],[MenuDescriptionAr],[UserNameWin])  values");
                // TimeAccessed comes from the database server's GETDATE(), not from the model.
                strInsert.AppendLine("(@AuditID,@AreaAccessed ,GETDATE() ,@UserCode,@IPAddress,@HttpMethod,@RequestData");
                strInsert.AppendLine(" ,@MenuCode,@UserDescription,@UserDescriptionAr,@MenuDescription,@MenuDescriptionAr,@UserNameWin)");

                using (IDbConnection connection = new SqlConnection(_connectionString))
                {
                    // Dapper binds each property of the anonymous object to the @ parameter of the
                    // same name.
                    connection.Execute(strInsert.ToString(), new
                    {
                        model.AuditID,
                        model.AreaAccessed,
                        model.UserCode,
                        model.IPAddress,
                        model.HttpMethod,
                        model.RequestData,
                        model.MenuCode,
                        model.UserDescription,
                        model.UserDescriptionAr,
                        model.MenuDescription,
                        model.MenuDescriptionAr,
                        model.UserNameWin
                    });
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
