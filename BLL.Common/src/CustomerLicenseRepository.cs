/*
 * Reads customer, branch, API and module license data with Dapper queries over SQL Server. Each
 * method opens its own SqlConnection inside a using block, so the methods share no state beyond
 * the base connection string. GetCustomerLicenses and GetBranchLicenses both run two queries on
 * one connection. The first fills the main model, and the second attaches the module license rows
 * to it. Column aliases in the SQL rename table columns to the model property names that Dapper
 * matches on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using BLL.Base;
using Models.DALTATOWebClients;

namespace BLL.Common
{
    /// <summary>
    /// Repository for license and API lookups, built on BaseRepository for the connection string
    /// and language.
    /// </summary>
    public class CustomerLicenseRepository : BaseRepository
    {
        #region Properties
        #endregion Properties
        #region Constructors

        public CustomerLicenseRepository(string connectionString, Models.Base.Languages language)
            : base(connectionString, language)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Builds a ClientModel from the Company row for customerCode plus its
        /// CustomerModuleLicense rows, both read through one connection.
        /// </summary>
        public ClientModel GetCustomerLicenses(int customerCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                //base info
                StringBuilder cmdStr = new StringBuilder();
                cmdStr.AppendLine("select");
                // Each alias renames a Company column to its ClientModel property, e.g.
                // EmployeesCount fills EmployeesCountLicense; InventoryBranchAboveCount has no
                // alias, so it must match a property by the same name.
                cmdStr.AppendLine("EmployeesCount as EmployeesCountLicense,");
                cmdStr.AppendLine("UsersCount as UsersCountLicense,FtpApiUrl,");
                cmdStr.AppendLine("ConcurrentUsersCount as ConcurrentUsersCountLicense,LicenseByClient,InventoryBranchCount as InventoryBranchCountLicense, InventoryBranchAboveCount ");
                cmdStr.AppendLine("from dbo.Company");
                cmdStr.AppendLine("where CustomerCode = @code");

                // First throws InvalidOperationException when no Company row has this
                // CustomerCode; if several match, only the first one read is used.
                ClientModel model = db.Query<ClientModel>(cmdStr.ToString(), new { code = customerCode }).First();

                //modules
                StringBuilder modulecmdStr = new StringBuilder();
                modulecmdStr.AppendLine("select");
                modulecmdStr.AppendLine("AppModuleCode,IsLicensed,LicenseNumber");
                modulecmdStr.AppendLine("from dbo.CustomerModuleLicense");
                modulecmdStr.AppendLine("where CustomerCode = @code");

                // A customer with no module rows gets an empty list here, not null.
                model.ClientModuleLicenses = db.Query<ClientModuleLicenseModel>(modulecmdStr.ToString(), new { code = customerCode }).ToList();
                return model;
            }
        }
        /// <summary>
        /// select * lets Dapper fill every ClientAPIModel property whose name matches an APIs
        /// column; columns with no matching property are ignored.
        /// </summary>
        public List<ClientAPIModel> GetAllAPIs()
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                //base info
                StringBuilder cmdStr = new StringBuilder();
                cmdStr.AppendLine("select * ");
                cmdStr.AppendLine("from dbo.APIs");

                List<ClientAPIModel> model = db.Query<ClientAPIModel>(cmdStr.ToString()).ToList();

              
                return model;
            }
        }
        /// <summary>
        /// The inner join keeps only ClientsApis rows whose ApiId exists in APIs, and ApiName is
        /// returned under the ApiNameAr property.
        /// </summary>
        public List<ClientAPIWithURLModel> GetAllAPIsWithURL(int clientCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                //base info
                StringBuilder cmdStr = new StringBuilder();
                cmdStr.AppendLine("select CP.ApiId as ApiId,A.ApiName as ApiNameAr ,CP.ApiUrl as ApiUrl  ");
                cmdStr.AppendLine("from ClientsApis CP inner join APIs A  on  CP.ApiId = A.ApiId ");
                cmdStr.AppendLine("where ClientCode = @code ");

                List<ClientAPIWithURLModel> model = db.Query<ClientAPIWithURLModel>(cmdStr.ToString(), new { code = clientCode }).ToList();


                return model;
            }
        }
        /// <summary>
        /// Returns the AppModuleCode of every AppModule row whose IsLicensed is 1, as plain ints.
        /// </summary>
        public List<int> GetAppModuleLicence(int customerCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                //base info
                StringBuilder cmdStr = new StringBuilder();
                cmdStr.AppendLine("select");
                cmdStr.AppendLine("AppModuleCode");
                cmdStr.AppendLine("from dbo.AppModule");
                cmdStr.AppendLine("where IsLicensed = 1");

                List<int> model = db.Query<int>(cmdStr.ToString()).ToList();



                return model;
            }
        }
        /// <summary>
        /// Returns the matching APIs row, or null through FirstOrDefault when no row has this
        /// ApiId.
        /// </summary>
        public ClientAPIModel GetAPIById(int apiId)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                //base info
                StringBuilder cmdStr = new StringBuilder();
                cmdStr.AppendLine("select * ");
                cmdStr.AppendLine(string.Format("from dbo.APIs  where ApiId={0}", apiId));

                ClientAPIModel model = db.Query<ClientAPIModel>(cmdStr.ToString()).FirstOrDefault();


                return model;
            }
        }
        /// <summary>
        /// Same two-step pattern as GetCustomerLicenses, for one branch. Branches columns already
        /// carry the License suffix, so no aliases are needed, and First throws when no branch has
        /// this code.
        /// </summary>
        public BranchModel GetBranchLicenses(int branchCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                //base info
                StringBuilder cmdStr = new StringBuilder();
                cmdStr.AppendLine("select");
                cmdStr.AppendLine(" EmployeesCountLicense,");
                cmdStr.AppendLine("UsersCountLicense,");
                cmdStr.AppendLine("ConcurrentUsersCountLicense,InventoryBranchCountLicense");
                cmdStr.AppendLine("from dbo.Branches");
                cmdStr.AppendLine("where BranchCode = @code");

                BranchModel model = db.Query<BranchModel>(cmdStr.ToString(), new { code = branchCode }).First();

                //modules
                StringBuilder modulecmdStr = new StringBuilder();
                modulecmdStr.AppendLine("select");
                modulecmdStr.AppendLine("AppModuleCode,IsLicensed,LicenseNumber");
                // AppModuleBranch is keyed by BranchId, while callers pass a BranchCode, so the
                // join through Branches turns the code into the id.
                modulecmdStr.AppendLine("from dbo.AppModuleBranch inner join Branches  on Branches.BranchId=AppModuleBranch.BranchId");
                modulecmdStr.AppendLine("where BranchCode = @code");

                model.BranchModuleLicenses = db.Query<BranchModuleLicenseModel>(modulecmdStr.ToString(), new { code = branchCode }).ToList();
                return model;
            }
        }
        /// <summary>
        /// Fills only ClientName, ClientNameAr and ClientCode for each Company row, with no
        /// ordering; all other ClientModel properties keep their defaults.
        /// </summary>
        public List<ClientModel> GetAllClients()
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                //base info
                StringBuilder cmdStr = new StringBuilder();
                cmdStr.AppendLine("select");
                cmdStr.AppendLine("CompanyName as ClientName,");
                cmdStr.AppendLine("CompanyArabicName as ClientNameAr,");
                cmdStr.AppendLine("CustomerCode as ClientCode");
                cmdStr.AppendLine("from dbo.Company");

                List<ClientModel> models = db.Query<ClientModel>(cmdStr.ToString()).ToList();

              
                return models;
            }
        }
        #endregion Methods

    }
}
