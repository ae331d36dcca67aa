/*
 * Wipes module data straight from SQL Server with Dapper, using its own connection string rather
 * than a base repository or context. DeleteApiDataByAppModule picks the module by code and calls
 * DeleteApiBudgetData or DeleteApiInventoryData. Each of those sends its DELETE statements as one
 * batch over a new connection and returns Dapper's affected-row count. The statements carry no
 * WHERE clause, so every row in the listed tables is removed.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace BLL.Common
{
    public class RebootApiDatatRepository
    {
        #region RepositoryInfo

        private string ConnectionString { get; set; }
        public RebootApiDatatRepository(string connectionString)
        {
            ConnectionString = connectionString;
        }

        #endregion

        public int DeleteApiDataByAppModule(List<int> lstAppModulesCodz , int appModuleCode)
        {
            // Only codes 6 and 12 lead to a delete. For example, 12 runs the inventory wipe, while
            // 7 falls through and returns 0 without touching the database.
            switch (appModuleCode)
            {
                case 6://Budget Module
                    return this.DeleteApiBudgetData();
                case 12://Inventory Module
                    return this.DeleteApiInventoryData();
            }

            return 0;
        }
        /// <summary>
        /// Tables are cleared detail first and master last: transaction details before masters,
        /// stocktaking details before stocktaking masters, item-card dependants before ItemCard,
        /// and store privileges before Store. Keep that order when adding tables.
        /// </summary>
        public int DeleteApiInventoryData()
        {
            try
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("delete from [Inv].[StoreTransactionDetail]");
                query.AppendLine("delete from [Inv].[StoreTransactionMaster]");
                query.AppendLine("delete from [Inv].StocktakingDetail");
                query.AppendLine("delete from [Inv].StocktakingMaster");
                query.AppendLine("delete from [Inv].ItemCardUnitBarCode");
                query.AppendLine("delete from [Inv].StoreItemWeightedAverageCost");
                query.AppendLine("delete from [Inv].ItemCardAlternative");
                query.AppendLine("delete from [Inv].ItemCardUnit");
                query.AppendLine("delete from [Inv].ItemCardUnitBarCode");
                query.AppendLine("delete from [Inv].BillMaterialItemContent");
                query.AppendLine("delete from [Inv].BillMaterial");
                query.AppendLine("delete from [Inv].ItemCard");
                query.AppendLine("delete from [Inv].StoreUserPrivilege");
                query.AppendLine("delete from [Inv].TransactionTypeUserPrivilege");
                query.AppendLine("delete from [Inv].Store");


                using (IDbConnection connection = new SqlConnection(this.ConnectionString))
                {
                    // All lines go out as one batch, and the returned count is the total of rows
                    // affected across the statements. No transaction is opened here, so each
                    // DELETE commits by itself under autocommit.
                    return connection.Execute(query.ToString());
                }                                                 
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, so callers see the SQL error with its
                // stack trace.
                throw;
            }
        }
        public int DeleteApiBudgetData()
        {
            try
            {
                StringBuilder query = new StringBuilder();
                // The budget tables follow the same rule, with BudgetHeads deleted last, after the
                // tables listed before it.
                query.AppendLine("delete from [Budget].BudgetEmployeeDetails");
                query.AppendLine("delete from [Budget].BudgetExpectedEmployees");
                query.AppendLine("delete from [Budget].DifferentValueConditions");
                query.AppendLine("delete from [Budget].DifferentValues");
                query.AppendLine("delete from [Budget].BudgetItems");
                query.AppendLine("delete from [Budget].BudgetSalaryDetails");
                query.AppendLine("delete from [Budget].BudgetNumericBudgets");
                query.AppendLine("delete from [Budget].[BudgetHeads]");

                using (IDbConnection connection = new SqlConnection(this.ConnectionString))
                {
                    return connection.Execute(query.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
