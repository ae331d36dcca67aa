/*
 * Reads chart-of-accounts rows from SQL Server with Dapper and returns them as ChartOfAccountModel
 * lists, filtered by level, by account code or by parent. Each query method opens its own
 * SqlConnection from the base connection string, runs one parameterised select and disposes the
 * connection before returning, so no state carries over between calls. The CommonEntities context
 * built in the constructor is only released by Dispose.
 */
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using Dapper;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

namespace BLL.Common
{

    public class ChartOfAccountRepository : BaseRepository
    {
        private bool _disposed;
        /// <summary>
        /// Owned by this repository: created in the constructor and disposed through Dispose(true),
        /// with _disposed keeping a second Dispose call from disposing it again.
        /// </summary>
        private readonly CommonEntities _dbContext;

        public ChartOfAccountRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            this._dbContext = new CommonEntities(connectionString);
        }


        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._dbContext.Dispose();
                }
            }
            this._disposed = true;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns every account at the given level, or an empty list when none match. Dapper maps
        /// columns to ChartOfAccountModel properties by name, which is why AccountId is aliased to
        /// AccountCode.
        /// </summary>
        public List<ChartOfAccountModel> GetChartOfAccount(int level)
        {
            List<ChartOfAccountModel> lstChartOfAccounts;

            using (IDbConnection connection = new SqlConnection(base.ConnectionString))
            {
                StringBuilder query = new StringBuilder();

                // Both names are prefixed with the account code, so code 1101 and name Cash give
                // "1101 - Cash". Under SQL Server's default null handling, a NULL name makes the
                // whole combined value NULL.
                query.AppendLine("select AccountId AS AccountCode, AccountCode +' - '+ Name as Name, AccountCode +' - '+ Arabic_Name as Arabic_Name , MyFather ,Level");
                query.AppendLine("From ChartOfAccounts where Level=@level");


                lstChartOfAccounts = connection.Query<ChartOfAccountModel>(query.ToString(), new { level }).ToList();

            }

            return lstChartOfAccounts;
        }
        public List<ChartOfAccountModel> GetChartOfAccountByCode(int accountCode)
        {
            List<ChartOfAccountModel> lstChartOfAccounts;

            using (IDbConnection connection = new SqlConnection(base.ConnectionString))
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine("select AccountId AS AccountCode, Name, Arabic_Name , MyFather ,Level");
                // Unlike GetChartOfAccount, names come back without the code prefix. The filter
                // uses the AccountCode column, while the model's AccountCode is filled from
                // AccountId.
                query.AppendLine("From ChartOfAccounts where AccountCode=@accountCode");


                lstChartOfAccounts = connection.Query<ChartOfAccountModel>(query.ToString(), new { accountCode }).ToList();

            }

            return lstChartOfAccounts;
        }
        public List<ChartOfAccountModel> GetChartOfAccountByParent(int myFather)
        {
            List<ChartOfAccountModel> lstChartOfAccounts;

            using (IDbConnection connection = new SqlConnection(base.ConnectionString))
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine("select AccountId AS AccountCode, Name, Arabic_Name , MyFather ,Level");
                // Returns the direct children of one account, matched on MyFather, in the same
                // shape as GetChartOfAccountByCode.
                query.AppendLine("From ChartOfAccounts where MyFather=@myFather");


                lstChartOfAccounts = connection.Query<ChartOfAccountModel>(query.ToString(), new { myFather }).ToList();

            }

            return lstChartOfAccounts;
        }
    }
}
