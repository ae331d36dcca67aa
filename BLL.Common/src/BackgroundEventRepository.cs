/*
 * Reads and writes BackgroundEvent rows with Dapper over plain ADO.NET, opening a new
 * SqlConnection for each statement. Add and Edit first call CheckedDepictedDate, and any overlap
 * with another stored date range stops the write. Results go into OperationResult: the row code on
 * success, -2 for an overlap, and -1 when an insert returns no positive identity.
 * GetBackgroundImage is the one query that uses a connection string passed in by the caller.
 */
using BLL.Base;
using Dapper;
using DAL.Base45;
using Models.Base;
using Models.Common;
using Models.DALTATOWebClients;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BLL.Common
{
   public class BackgroundEventRepository : BaseRepository, IRepository<BackgroundEventModel,int>, IDisposable
    {
        /// <summary>
        /// Used by every method except GetBackgroundImage.
        /// </summary>
        private readonly string _appConnectionString;
        public BackgroundEventRepository(String connectionString, Languages language)
            : base(connectionString, language)
        {
            _appConnectionString = connectionString;
        }
        /// <summary>
        /// Dates are sent as formatted strings and converted to datetime by SQL Server. It returns
        /// the new Code, -2 on overlap, or -1 when the identity read back is not positive.
        /// </summary>
        public int Add(BackgroundEventModel model)
        {

      var fDate = model.DateFtom.ToString("yyyy/MM/dd HH:mm:ss");
            var Todate = model.DateTo.ToString("yyyy/MM/dd HH:mm:ss");
            if (  CheckedDepictedDate(fDate, Todate) == 1)
            {
                var sqlSdt = new StringBuilder();
                sqlSdt.AppendLine(@"insert into [DALTATO.ERP_Client].dbo.BackgroundEvent");
                sqlSdt.AppendLine("([DateFtom],[DateTo],[FileName],[ClientCode])  values");
                sqlSdt.AppendLine("(@DateFtom,@DateTo,@FileName,@ClientCode)");

                // SCOPE_IDENTITY gives the identity created by this insert's scope, so Single
                // reads back the new Code.
                sqlSdt.AppendLine("SELECT CAST(SCOPE_IDENTITY() as int)");
                int row;
                using (IDbConnection con = new System.Data.SqlClient.SqlConnection(_appConnectionString))
                {
                    row = con.Query<int>(sqlSdt.ToString(), new { DateFtom = fDate, DateTo = Todate, FileName = model.FileName, ClientCode = model.ClientCode }).Single();
                }
                if (row > 0)
                {
                    return OperationResult = row;
                }
            }
            else
            {
                return OperationResult = -2;
            }
            return OperationResult = -1;
        }

        public void Delete(int id)
        {
            var str = new StringBuilder();
            // OperationResult becomes the number of deleted rows, which is 0 when no row has this
            // code.
            str.AppendLine(string.Format("DELETE FROM  [DALTATO.ERP_Client].dbo.BackgroundEvent WHERE Code={0}", id));
            using (IDbConnection con = new System.Data.SqlClient.SqlConnection(_appConnectionString))
            {
                var row = con.Execute(str.ToString());
                OperationResult = row;
            }
        }

        /// <summary>
        /// Does nothing, because every connection is closed by its own using block.
        /// </summary>
        public new void Dispose()
        {
        }

        public  void Edit(BackgroundEventModel model)
        {
            var fDate = model.DateFtom.ToString("yyyy/MM/dd HH:mm:ss");
            var Todate = model.DateTo.ToString("yyyy/MM/dd HH:mm:ss");
            // The row's own code is passed so that its stored range is not counted as an overlap
            // with itself; a null code becomes 0.
            if (  CheckedDepictedDate(fDate, Todate,model.Code??0) == 1)
            {
                var sqlSdt = new StringBuilder();
                sqlSdt.AppendLine(@"update [DALTATO.ERP_Client].dbo.BackgroundEvent set");
                sqlSdt.AppendLine("[DateFtom]=@DateFtom,[DateTo]=@DateTo,[FileName]=@FileName,[ClientCode]=@ClientCode");

                sqlSdt.AppendLine("where  [Code]=@Code");
                using (IDbConnection con = new System.Data.SqlClient.SqlConnection(_appConnectionString))
                {
                    con.Query(sqlSdt.ToString(), new { DateFtom = fDate, DateTo = Todate, FileName = model.FileName, ClientCode = model.ClientCode, Code = model.Code });
                }
                // When Code is null or not positive, OperationResult keeps whatever value it had
                // before.
                if (model.Code>0)
                {
                    OperationResult = model.Code ?? 0;
                }
            }
            else
            {
                OperationResult = -2;
            }

        }

        public List<BackgroundEventModel> GetAll()
        {
            return DapperDataLayer.Query<BackgroundEventModel>(_appConnectionString, @"SELECT * FROM [DALTATO.ERP_Client].dbo.BackgroundEvent", null).ToList();
        }

        public BackgroundEventModel GetById(int id)
        {
            return DapperDataLayer.Query<BackgroundEventModel>(_appConnectionString, string.Format(@"SELECT * FROM [DALTATO.ERP_Client].dbo.BackgroundEvent where Code ={0}", id), null).FirstOrDefault();
        }
        public BackgroundEventModel GetBackgroundImage(string ConnectionString)
        {
            // DATEADD and DATEDIFF truncate the current time to midnight. The method returns the
            // first event whose range contains today, or null if none does.
            return DapperDataLayer.Query<BackgroundEventModel>(ConnectionString, @"declare @Existingdate datetime " +
                       "Set @Existingdate =  DATEADD(dd, 0, DATEDIFF(dd, 0, GETDATE()))" +
                       "select *  from [DALTATO.ERP_Client].dbo.BackgroundEvent where ( @Existingdate)  BETWEEN DateFtom AND DateTo", null).FirstOrDefault();
        }
        /// <summary>
        /// Returns 1 when no other row overlaps the range, and -2 otherwise, also storing -2 in
        /// OperationResult. The default code 0 excludes only a row whose Code is 0.
        /// </summary>
        public int CheckedDepictedDate(string fromDate, string toDate, int code=0)
        {

            var sqlSdt = new StringBuilder();
            sqlSdt.AppendLine(@"DECLARE @from datetime=@fromDate, @to datetime=@toDate ;");
            sqlSdt.AppendLine("SELECT  *   FROM  [DALTATO.ERP_Client].dbo.BackgroundEvent");
            // Finds rows whose range overlaps the new range, including a stored range that fully
            // encloses the new one, e.g. 1–31 against 10–12.
            sqlSdt.AppendLine(@"WHERE ([DateFtom] <= @to and [DateTo] >= @from) and  Code!="+code);
            int query;
            using (IDbConnection con = new System.Data.SqlClient.SqlConnection(_appConnectionString))
            {
                query = con.Query(sqlSdt.ToString(), new { fromDate = fromDate, toDate = toDate }).Count();
            }
            // For example, with a stored range of 1–5 and a new range of 6–9, DateFtom 1 ≤ 9 holds
            // but DateTo 5 ≥ 6 fails, so the count is 0 and the method returns 1.
            if (query > 0)
            {
                return OperationResult = -2;
            }
            return 1;
     }

    }
}
