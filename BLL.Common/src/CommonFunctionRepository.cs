/*
 * Reads and writes business data with Dapper, opening a new SqlConnection for each call. It covers
 * closing periods, lookup lists, inventory items and units, stores, vendors, customers, and email
 * notification log rows. Most lookups load entity rows and map them to view models with
 * AutoMapper, and a few return raw values or a formatted string. Closing-period queries use the
 * connection string from CommonFunctions.GetConnectionStringByConfig, residence types use a
 * connection string passed in by the caller, and everything else uses the repository's
 * ConnectionString.
 */
using AutoMapper;
using BLL.Base;
using DAL.Base45;
using Dapper;
using DALTATO.Utilities;
using Models.AdminComm;
using Models.Base;
using Models.BasicData;
using Models.Common;
using Models.Recruitment;
using Models.DALTATOWebClients;
using Models.WorkFlow;
using RazorEngine;
using DALTATOWeb.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using ClosingModel = Models.WorkFlow.ClosingModel;
using DAL.WorkFlow;

namespace BLL.Common
{
	public class CommonFunctionRepository : BaseRepository
	{
		private bool _disposed;

		private readonly DAL.Common.CommonEntities _dbContext;

		public CommonFunctionRepository(string connectionString, Languages language)
			: base(connectionString, language)
		{
			// The context is built from the same connection string that the base class receives.
			this._dbContext = new DAL.Common.CommonEntities(connectionString);
		}

		/// <summary>
		/// Joins the codes with commas into an IN list, so [3, 7] becomes "in(3,7)". Returns true
		/// when at least one WF_TargetRequest row references any of the codes.
		/// </summary>
		public bool CheckMeasureSettingAssHaveTargetRequest(List<int> masureSettingAssignationCodes)
		{
			var queryParam = string.Join(",", masureSettingAssignationCodes.Select(n => n.ToString()).ToArray());

			var MasterRequestCodeList = new List<int>();

			using (IDbConnection db = new SqlConnection(ConnectionString))
			{
				var str = @" select MasterRequestCode from [dbo].[WF_TargetRequest]where [MeasureSettingAssignationCode] in(" + queryParam + ") ";

				MasterRequestCodeList = db.Query<int>(str.ToString(), null, null, true, null, null).ToList();
			}

			return MasterRequestCodeList.Any();
		}

		/// <summary>
		/// Takes the highest PYear first and then the highest period within that year, so the two
		/// values always describe the same closing. Any exception, including an impossible
		/// CloseDate, is caught and turns the result into null.
		/// </summary>
		public ClosingModel GetMaxClosingYearMonthByConfig(bool isGetStartPeriodTransaction = false)
		{
			try
			{
				int year = 0;
				byte month = 0;
				ClosingModel closingModel;

				using (IDbConnection db = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
				{
					StringBuilder builder = new StringBuilder();
					builder.AppendLine("Select max(PYear) from Closing ");
					year = db.Query<int>(builder.ToString()).FirstOrDefault();

					StringBuilder builder2 = new StringBuilder();
					builder2.AppendLine("Select max(period) from Closing where PYear=@year ");
					month = db.Query<byte>(builder2.ToString(), new { year = year }).FirstOrDefault();

					closingModel = new ClosingModel()
					{
						PYear = year,
						Period = month,
					};
				}

				if (isGetStartPeriodTransaction)
				{
					// The start-period setting comes from this repository's ConnectionString, not
					// the configured connection used for Closing.
					using (IDbConnection db = new SqlConnection(ConnectionString))
					{
						StringBuilder builder = new StringBuilder();
						builder.AppendLine("SELECT configvalue FROM ConfigParameter WHERE ConfigKey = N'WFStartPeriodTransaction'");

						int startPeriodTransaction = db.Query<int>(builder.ToString()).FirstOrDefault();
						closingModel.StartPeriodTransaction = startPeriodTransaction;

						// The config value is used as the day of the month. For example, period 5
						// with a setting of 20 gives day 20 of month 5 in the closed year.
						closingModel.CloseDate = new DateTime(year, month, startPeriodTransaction);
					}
				}

				return closingModel;
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Gets the same latest year/period pair in a single ordered query. On an empty Closing
		/// table, FirstOrDefault returns null.
		/// </summary>
		public ClosingModel GetMaxClosingYearMonth()
		{
			var sql =
				@"
        SELECT TOP 1 PYear, period 
        FROM Closing 
        ORDER BY PYear DESC, period DESC";


			return DapperDataLayer
				.Query<ClosingModel>(CommonFunctions.GetConnectionStringByConfig(), sql)
				.FirstOrDefault();
		}
		/// <summary>
		/// Reads from MultiClose when salHaveMoreCalc is true and from Closing otherwise. The year
		/// and period are read as nullable types, so an empty table yields null rather than 0.
		/// </summary>
		public ClosingModel GetMaxClosingYearMonthForMyEmpSalaryDetail(bool salHaveMoreCalc)
		{
			try
			{
				var tableName = "";

				if (salHaveMoreCalc)
				{
					tableName = "MultiClose";
				}
				else
				{
					tableName = "Closing";
				}

				using (IDbConnection db = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
				{
					StringBuilder builder = new StringBuilder();

					builder.AppendLine("Select max(PYear) from " + tableName + " ");
					var year = db.Query<int?>(builder.ToString()).FirstOrDefault();

					StringBuilder builder2 = new StringBuilder();

					builder2.AppendLine("Select max(period) from " + tableName + " where PYear=@year ");
					var month = db.Query<byte?>(builder2.ToString(), new { year = year }).FirstOrDefault();

					// A missing year or period falls back to the current year or month, so this
					// method returns a usable pair even when no closing exists.
					if (!year.HasValue)
						year = DateTime.Now.Year;
					if (!month.HasValue)
						month = (byte)DateTime.Now.Month;

					return new ClosingModel()
					{
						PYear = year.GetValueOrDefault(),
						Period = month.GetValueOrDefault(),
					};
				}
			}
			catch (Exception)
			{
				// Unlike the missing-data case above, a query failure returns null.
				return null;
			}
		}

		public void SaveEmailNotificationLog(EmailNotificationLogDto model)
		{
			try
			{
				// Stored as 1 unless Status is false.
				int status = model.Status != false ? 1 : 0;
				StringBuilder sbSelect = new StringBuilder();
				sbSelect.AppendLine("insert into EmailNotificationLog");
				sbSelect.AppendLine("([TransactionCode],[ToUsers] ,[CCUsers] ,[Status] ,[ErrorMessage],[AppModuleCode],[RequestTypeId] ,[CreationDate],[CreatedBy])  values");
				sbSelect.AppendLine("(@TransactionCode,@ToUsers ,@CCUsers ,@Status,@ErrorMessage,@AppModuleCode,@RequestTypeId ,GETDATE(),@CreatedBy)");
				using (IDbConnection conn = new SqlConnection(ConnectionString))
				{
					// Null text fields are stored as empty strings, and CreationDate is set by the
					// server through GETDATE().
					conn.Execute(sbSelect.ToString(), new
					{
						model.TransactionCode,
						ToUsers = model.ToUsers ?? string.Empty,
						CCUsers = model.CCUsers ?? string.Empty,
						Status = status,
						ErrorMessage = model.ErrorMessage ?? string.Empty,
						model.AppModuleCode,
						model.RequestTypeId,
						model.CreatedBy
					});

				}
			}
			catch (Exception)
			{

			}
		}

		public List<LookUpModel> GetEstablishment()
		{


			return DapperDataLayer.Query<LookUpModel>(ConnectionString, "select EstablishmentCode as LookUpCode,Name as Name,Arabic_Name as Arabic_Name from Establishments").ToList();
		}

		public List<ResidenceTypeFromPayrollModel> GetResidenceTypes(string connectionString)
		{
			var ResidenceTypesList = new List<ResidenceTypeFromPayrollModel>();

			using (IDbConnection db = new SqlConnection(connectionString))
			{
				var str = @"select * from [dbo].[ResidenceTypes] ";

				ResidenceTypesList = db.Query<ResidenceTypeFromPayrollModel>(str.ToString(), null, null, true, null, null).ToList();
			}

			return ResidenceTypesList;
		}

		/// <summary>
		/// Left-joins the requested lines to the store's item rows. A line is reported when its
		/// item has no row in that store, or when ActualBalance (null counted as 0) is below the
		/// requested Quantity. For example, requesting 5 against a balance of 3 reports that item.
		/// </summary>
		public string GetItemsNotMatchQuantity(int storeCode, IEnumerable<StoreTransactionRequestsDetailsModel> requisitionFormRequestDetailsModelList)
		{
			var storeItemsDataList = DapperDataLayer.Query<INV_StoreItemsData>(ConnectionString,
				$"select * from INV_StoreItemsData where StoreCode ={storeCode}").ToList();

			var items = (from pk in requisitionFormRequestDetailsModelList.ToList()
						 join fk in storeItemsDataList on (int?)pk.ItemCode equals fk.ItemCode into ps
						 from p in ps.DefaultIfEmpty()
						 where p == null || (p.ActualBalance.GetValueOrDefault() < pk.Quantity)
						 select pk.ItemName);


			// Materialises the query once, so Any and Join below do not re-run the join.
			var itemarray = items as string[] ?? items.ToArray();
			if (!itemarray.Any())
			{
				return string.Empty;
			}

			// Names are joined as "(A / B)". An empty string means every line can be met.
			return "(" + string.Join(" / ", itemarray) + ")";
		}

		public List<HealthInsuranceTypeModel> GetHealthInsuranceTypes()
		{
			return DapperDataLayer.Query<HealthInsuranceTypeModel>(ConnectionString, "select HealthInsuranceTypeCode , Name , Arabic_Name  from HealthInsuranceTypes").ToList();
		}

		public List<VendorModel> GetVendors()
		{
			return Mapper.Map<List<WF_Vendor>, List<VendorModel>>(
				DapperDataLayer.Query<WF_Vendor>(ConnectionString, "select * from WF_Vendor").ToList()
			);
		}

		public List<InvStoresModel> GetStores()
		{
			return Mapper.Map<List<INV_Stores>, List<InvStoresModel>>(
				DapperDataLayer.Query<INV_Stores>(ConnectionString, "select * from INV_Stores").ToList()
			);
		}

		public List<CustomerModel> GetCustomers()
		{
			return Mapper.Map<List<WF_Customer>, List<CustomerModel>>(
				DapperDataLayer.Query<WF_Customer>(ConnectionString, "select * from WF_Customer").ToList()
			);
		}

		public List<InvItemsModel> GetItemsByStoreCode(int? storeCode = null)
		{

			var items = new List<INV_Items>();
			// A null or non-positive storeCode drops the store filter. Because of the inner join,
			// an item stocked in several stores is then returned once per store row.
			if (storeCode != null && storeCode > 0)
			{
				items = DapperDataLayer.Query<INV_Items>(ConnectionString,
					$"SELECT i.* FROM INV_StoreItemsData s INNER JOIN INV_Items i ON s.ItemCode = i.ItemCode WHERE  s.StoreCode = {storeCode};").ToList();
			}
			else
			{
				items = DapperDataLayer.Query<INV_Items>(ConnectionString,
					$"SELECT i.* FROM INV_StoreItemsData s INNER JOIN INV_Items i ON s.ItemCode = i.ItemCode;").ToList();
			}

			return Mapper.Map<List<INV_Items>, List<InvItemsModel>>(items);
		}

		public InvItemsModel GetItem(int itemCode)
		{
			// FirstOrDefault yields null when no item has that code.
			return Mapper.Map<INV_Items, InvItemsModel>(
				DapperDataLayer.Query<INV_Items>(ConnectionString, $"select * from INV_Items where itemcode = {itemCode} ").FirstOrDefault()
			);
		}

		public List<InvItemUnitsModel> GetUnits(int? itemCode)
		{


			var items = new List<INV_ItemUnits>();
			// With a positive itemCode, only the unit referenced by that item's UnitCode is
			// returned. Otherwise every unit is returned.
			if (itemCode != null && itemCode > 0)
			{
				items = DapperDataLayer.Query<INV_ItemUnits>(ConnectionString,
					$"SELECT u.*  FROM INV_Items i INNER JOIN INV_ItemUnits u ON i.UnitCode =u.UnitCode  WHERE i.ItemCode = {itemCode};").ToList();
			}
			else
			{
				items = DapperDataLayer.Query<INV_ItemUnits>(ConnectionString,
				$"SELECT * FROM INV_ItemUnits").ToList();
			}


			return Mapper.Map<List<INV_ItemUnits>, List<InvItemUnitsModel>>(items);
		}

		/// <summary>
		/// Returns the single unit whose UnitCode matches, or whatever the mapping gives for null
		/// when none does.
		/// </summary>
		public InvItemUnitsModel GetAllUnits(int unitCode)
		{
			return Mapper.Map<INV_ItemUnits, InvItemUnitsModel>(
				DapperDataLayer.Query<INV_ItemUnits>(ConnectionString, $"select * from INV_ItemUnits where UnitCode ={unitCode}").FirstOrDefault()
			);
		}

		public VendorModel GetVendorsById(int vendorCode)
		{
			return Mapper.Map<WF_Vendor, VendorModel>(
				DapperDataLayer.Query<WF_Vendor>(ConnectionString, $"select * from WF_Vendor where VendorCode ={vendorCode}").FirstOrDefault()
			);
		}

		public InvStoresModel GetStoreById(int storeCode)
		{
			return Mapper.Map<INV_Stores, InvStoresModel>(
				DapperDataLayer.Query<INV_Stores>(ConnectionString, $"select * from INV_Stores where StoreCode = {storeCode}").FirstOrDefault()
			);
		}
	}
}
