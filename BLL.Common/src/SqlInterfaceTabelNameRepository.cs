/*
 * Lists database schemas, the tables in one schema and the columns of a named table, by querying
 * SQL Server catalog views. All three reads go through one SqlConnection held in a field. Each
 * read sets the connection string, opens the connection, copies the reader rows into models and
 * closes the connection in finally. Any exception is logged through LogInterface rather than
 * rethrown, so callers get an empty list instead of an error. An Entity Framework context,
 * separate from that connection, records SqlInterfaceHistory rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Common;
using System.Data.SqlClient;
using System.Data;
using DALTATOWeb.Helper;
using AutoMapper;

namespace BLL.Common
{
    public class SqlInterfaceTabelNameRepository : BaseRepository, IRepository<SqlInterfaceTabelNameModel, int>
    {
        #region Properties

        private bool disposed;
        private readonly CommonEntities dbContext;
        /// <summary>
        /// Shared by every catalog read. Setting ConnectionString on an open connection throws, so
        /// calls on one instance must not overlap.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand sqlcmd = new SqlCommand();
        SqlDataAdapter da = new SqlDataAdapter();
        DataTable dt = new DataTable();

        #endregion Properties

        #region Constructors

        public SqlInterfaceTabelNameRepository(string connectionString, Models.Base.Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Releases only the Entity Framework context; the catalog connection is closed at the end
        /// of each read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed && disposing)
                dbContext.Dispose();
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }
        /// <summary>
        /// Reads sys.schemas owned by principal_id 1, the database owner in SQL Server, ordered by
        /// schema_id, as id/name pairs.
        /// </summary>
        public List<SqlInterfaceSchemaNameModel> GetAllSchemas()
        {
            List<SqlInterfaceSchemaNameModel> model = new List<SqlInterfaceSchemaNameModel>();
            Dictionary<int, string> TempTable = new Dictionary<int, string>();
            try
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(con.ConnectionString);
                string catlog = builder.InitialCatalog;
                sqlcmd = new SqlCommand("SELECT schema_id, name FROM sys.schemas WHERE principal_id=1 ORDER BY schema_id", con);
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    // schema_id is unique in sys.schemas, so Dictionary.Add never meets a
                    // duplicate key here.
                    TempTable.Add(Convert.ToInt32(sqldr["schema_id"]), sqldr["name"].ToString());

                }
                // model is replaced only after every row has been read, so an error while reading
                // leaves the empty list created above.
                model = TempTable.Select(p => new SqlInterfaceSchemaNameModel() { ID = p.Key, SchemaName = p.Value }).ToList();

            }
            catch (Exception ex)
            {
                // The exception is only logged, and execution continues to the finally block and
                // the return.
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.Exception, "Connection With DataBase Error");

            }
            finally
            {
                // Closing the connection also closes the reader that was left open.
                con.Close();
            }

            return model;
        }
        /// <summary>
        /// Lists the table names in one schema, sorted by name. The default 1 is the schema_id of
        /// dbo in SQL Server, and a schema with no tables gives an empty list.
        /// </summary>
        public List<SqlInterfaceTabelNameModel> GetAllTables(int schemaId = 1)
        {
            List<SqlInterfaceTabelNameModel> model = new List<SqlInterfaceTabelNameModel>();
            List<string> TempTable = new List<string>();
            try
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(con.ConnectionString);
                string catlog = builder.InitialCatalog;
                sqlcmd = new SqlCommand(string.Format("SELECT name FROM sys.Tables WHERE schema_id={0} ORDER BY name", schemaId), con);
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    TempTable.Add(sqldr["name"].ToString());

                }
                // Each name is used as both ID and TabelName, e.g. "Orders" gives ID "Orders" and
                // TabelName "Orders".
                foreach (var v in TempTable)
                {
                    model.Add(new SqlInterfaceTabelNameModel() { ID = v, TabelName = v });
                }

            }
            catch (Exception ex)
            {
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.Exception, "Connection With DataBase Error");

            }
            finally
            {
                con.Close();
            }

            return model;
        }
        /// <summary>
        /// Matches on TABLE_NAME only, so tables with the same name in different schemas all add
        /// their columns. Names come in ORDINAL_POSITION order.
        /// </summary>
        public List<SqlInterfaceColumnsNameModel> GetCoulmnByTabelName(string lbxTabelName)
        {
            List<SqlInterfaceColumnsNameModel> model = new List<SqlInterfaceColumnsNameModel>();
            string TabelName = lbxTabelName;
            List<string> TempTable = new List<string>();
            try
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(con.ConnectionString);
                string catlog = builder.InitialCatalog;
                sqlcmd = new SqlCommand(
                    "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tableName"
                    + " ORDER BY ORDINAL_POSITION", con);
                // SqlClient treats a parameter whose value is null as not supplied, so a null name
                // is sent as an empty string, which matches no table and gives an empty list.
                sqlcmd.Parameters.AddWithValue("@tableName", TabelName ?? string.Empty);

                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    TempTable.Add(sqldr["COLUMN_NAME"].ToString());

                }
                foreach (var v in TempTable)
                {
                    // As with tables, the column name fills both ColumnsNameID and ColumnsName.
                    model.Add(new SqlInterfaceColumnsNameModel() { ColumnsNameID = v, ColumnsName = v });
                }

            }
            catch (Exception ex)
            {
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.Exception, "Connection With DataBase Error");

            }
            finally
            {
                con.Close();
            }

            return model;
        }

        #endregion Methods

        #region IRepository Members

        List<SqlInterfaceTabelNameModel> IRepository<SqlInterfaceTabelNameModel, int>.GetAll()
        {
            throw new NotImplementedException();
        }

        SqlInterfaceTabelNameModel IRepository<SqlInterfaceTabelNameModel, int>.GetById(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Maps the model to the DAL entity with AutoMapper and saves it. OperationResult gets the
        /// number of entries SaveChanges wrote, e.g. 1 for this single insert with no related
        /// entities.
        /// </summary>
        public void AddSqlInterfaceHistory(SqlInterfaceHistoryModel model)
        {
            var Item = Mapper.Map<Models.Common.SqlInterfaceHistoryModel, DAL.Common.SqlInterfaceHistory>(model);
            dbContext.SqlInterfaceHistories.Add(Item);
            base.OperationResult = dbContext.SaveChanges();
        }
        public void Edit(SqlInterfaceTabelNameModel model)
        {
            throw new NotImplementedException();
        }

        public void Delete(int id)
        {
            throw new NotImplementedException();
        }

        public int Add(SqlInterfaceTabelNameModel model)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
