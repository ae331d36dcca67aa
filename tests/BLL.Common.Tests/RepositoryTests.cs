using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using AutoMapper;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using Models.Common;
using Models.WorkFlow;
using Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BLL.Common.Tests
{
    public class AppModuleRepositoryTests
    {
        [Fact]
        public void LicensedModulesAreReadByTheirLicenceFlag()
        {
            using (var sql = new SqlCapture())
            using (var repository = new AppModuleRepository(CommonModelTests.Connection, Languages.English))
            {
                Assert.Empty(repository.GetLicensedAppModules());
                Assert.Contains("FROM [dbo].[AppModule]", sql.Sql);
                Assert.Contains("WHERE [Extent1].[IsLicensed] = 1", sql.Sql);
            }
        }
    }

    public class ConditionRepositoryTests
    {
        [Fact]
        public void FullSearchFiltersByCategoryOnly()
        {
            using (var sql = new SqlCapture())
            {
                new ConditionRepository(CommonModelTests.Connection, Languages.English).GetAll(new CommonQuickSearchModel { SrchConditionCode = 4, SrchQuickSearch = "law" });
                Assert.Contains("WHERE (0 = (CASE WHEN (@p__linq__0 IS NOT NULL)", sql.Sql);
                Assert.Contains("OR ([Extent1].[ConditioncategoryCode] = @p__linq__1)", sql.Sql);
                Assert.Equal(4, sql.Parameter("p__linq__1"));
                Assert.DoesNotContain("LIKE", sql.Sql);
            }
        }

        [Theory]
        [InlineData("law", true)]
        [InlineData("", false)]
        public void QuickSearchMatchesNamesOnlyWhenTextIsGiven(string text, bool filtered)
        {
            using (var sql = new SqlCapture())
            {
                var page = new ConditionRepository(CommonModelTests.Connection, Languages.English)
                    .GetConditionQuickSearch(new CommonQuickSearchModel { IsQuickSearch = true, SrchQuickSearch = text, SrchConditionCode = 4 }, new PagingRequest { Page = 1, PageSize = 10 });
                Assert.Equal(0, page.Total);
                Assert.Equal(filtered, sql.Sql.Contains("LIKE"));
                Assert.DoesNotContain("[ConditioncategoryCode] = @p__linq", sql.Sql);
            }
        }

        // An unselected link whose delete is refused is left alone, and the next link is still
        // deleted without trying the refused one again.
        [Fact]
        public void ARefusedDeleteIsNotTriedAgain()
        {
            var codes = new Queue<int>(new[] { 3, 4 });
            using (var sql = new SqlCapture { Reply = text => text.Contains("EXISTS") ? SqlCapture.Row(text, new { C1 = true })
                : text.StartsWith("SELECT TOP (2)") ? SqlCapture.Row(text, new { PositionConditionCode = codes.Peek(), PositionCode = "P1", ConditionCode = codes.Dequeue() }, typeof(DAL.Common.PositionCondition))
                : new DataTable() })
            using (new RefusedDelete(3))
            {
                Assert.True(new ConditionRepository(CommonModelTests.Connection, Languages.English).SavePositionCondition(new List<PositionConditionModel>
                {
                    new PositionConditionModel { PositionCode = "P1", ConditionCode = 3 },
                    new PositionConditionModel { PositionCode = "P1", ConditionCode = 4 }
                }));
                var deleted = sql.Commands.Where(c => c.Key.StartsWith("DELETE")).Select(c => c.Value.Values.Single()).ToList();
                Assert.Equal(new object[] { 3, 4 }, deleted);
            }
        }

        // Refuses the delete of one row, as a reference to it would.
        private sealed class RefusedDelete : IDbCommandInterceptor, IDisposable
        {
            private readonly object key;

            public RefusedDelete(object key)
            {
                this.key = key;
                DbInterception.Add(this);
            }

            public void Dispose() => DbInterception.Remove(this);

            public void NonQueryExecuting(DbCommand c, DbCommandInterceptionContext<int> i)
            {
                if (c.CommandText.StartsWith("DELETE") && key.Equals(c.Parameters[0].Value)) i.Exception = new InvalidOperationException("The DELETE statement conflicted with the REFERENCE constraint.");
            }

            public void NonQueryExecuted(DbCommand c, DbCommandInterceptionContext<int> i) { }
            public void ReaderExecuting(DbCommand c, DbCommandInterceptionContext<DbDataReader> i) { }
            public void ReaderExecuted(DbCommand c, DbCommandInterceptionContext<DbDataReader> i) { }
            public void ScalarExecuting(DbCommand c, DbCommandInterceptionContext<object> i) { }
            public void ScalarExecuted(DbCommand c, DbCommandInterceptionContext<object> i) { }
        }
    }

    public class ACDashboardRepositoryNewTests
    {
        // A finished transaction with no reply and no need-reply row for the caller waits on no
        // authority.
        [Fact]
        public void TransactionWithoutReplyOrAuthorityRowWaitsOnNone()
        {
            var transaction = new Models.AdminComm.TransactionModel { TransactionCode = 5, AuthorityCode = 9, TransactionStatusCode = 7 };
            Assert.Equal(0, new ACDashboardRepositoryNew(CommonModelTests.Connection, Languages.English).PendingAuthorityCode(transaction, null, null, null, 2, 3, false));
        }
    }

    public class ConfigParameterRepositoryTests
    {
        // A request type or category without parameters yet numbers from 0.
        [Fact]
        public void OrderNoWithoutParametersIsZero()
        {
            var max = new DataTable { Columns = { { "A1", typeof(int) } } };
            max.Rows.Add(DBNull.Value);
            using (new SqlCapture { Reply = text => max })
            using (var repository = new ConfigParameterRepository(CommonModelTests.Connection, Languages.English))
            {
                Assert.Equal(0, repository.GetOrderNoByRequestType(3));
                Assert.Equal(0, repository.GetOrderNoByCategory(3));
            }
        }
    }

    public class EmailTemplateRepositoryTests
    {
        // A user without the payroll privilege is offered none of the payroll template types.
        [Fact]
        public void TypesOfAModuleWithoutPrivilegeAreAllHidden()
        {
            Func<string, DataTable> types = text =>
            {
                var rows = SqlCapture.Row(text, new { EmailTemplateTypeCode = 11, AppModuleCode = (int)AppModules.Payroll }, typeof(DAL.Common.EmailTemplateType));
                rows.Rows.Add(SqlCapture.Row(text, new { EmailTemplateTypeCode = 12, AppModuleCode = (int)AppModules.Payroll }, typeof(DAL.Common.EmailTemplateType)).Rows[0].ItemArray);
                return rows;
            };
            using (new SqlCapture { Reply = text => text.Contains("EXISTS") ? SqlCapture.Row(text, new { C1 = false })
                : text.Contains("[dbo].[EmailTemplateType]") ? types(text) : new DataTable() })
            using (var repository = new EmailTemplateRepository(CommonModelTests.Connection, Languages.English))
            {
                Assert.Empty(repository.GetEmailTemplateTypes((int)AppModules.Payroll, 7));
            }
        }
    }

    public class PaySlipPrivilegeRepositoryTests
    {
        // The mapper is set up once, by the class that first needed it.
        static PaySlipPrivilegeRepositoryTests()
        {
            RuntimeHelpers.RunClassConstructor(typeof(EmployeeFilteringRepositoryTests).TypeHandle);
        }

        // The levels of a new privilege are stored under the privilege's new id.
        [Fact]
        public void ANewPrivilegeIsSavedWithItsLevels()
        {
            var id = 4;
            using (var sql = new SqlCapture { Reply = text =>
            {
                var key = new DataTable();
                if (text.StartsWith("INSERT"))
                {
                    key.Columns.Add(Regex.Match(text, @"SELECT \[(\w+)\]").Groups[1].Value, typeof(int));
                    key.Rows.Add(++id);
                }
                return key;
            } })
            {
                new PaySlipPrivilegeRepository(CommonModelTests.Connection, Languages.English).SavePaySlipPrivilege(
                    new List<PaySlipPrivilegeLevelsModel> { new PaySlipPrivilegeLevelsModel(), new PaySlipPrivilegeLevelsModel() }, new PaySlipPrivilegeModel());
                var levels = sql.Commands.Where(c => c.Key.StartsWith("INSERT [dbo].[PaySlipPrivilegeLevel]")).ToList();
                Assert.Equal(2, levels.Count);
                Assert.All(levels, c => Assert.Equal(5, c.Value.Values.Single()));
            }
        }
    }

    public class TermAndConditionRepositoryTests
    {
        // A grid's first page comes without a sort: it is ordered by a column that the projection sets.
        [Fact]
        public void UnsortedPageIsOrderedByAProjectedColumn()
        {
            using (var sql = new SqlCapture())
            {
                Assert.Empty(new TermAndConditionRepository(CommonModelTests.Connection, Languages.English).GetAllTermAndCondition(new PagingRequest { PageSize = 10 }).Items);
                Assert.Contains("SELECT TOP (10)", sql.Sql);
                Assert.Contains("ORDER BY [Filter1].[TermsAndConditionsId] ASC", sql.Sql);
            }
        }
    }

    public class EmployeeFilteringRepositoryTests
    {
        static EmployeeFilteringRepositoryTests()
        {
            Mapper.Initialize(CommonAutoMapperConfig.Configure);
        }

        // A new filter is inserted with its criteria, and the stored row is read back whole.
        [Fact]
        public void ASavedFilterIsReadBack()
        {
            var saved = false;
            var key = new DataTable { Columns = { { "EmployeeFiltersId", typeof(int) } } };
            key.Rows.Add(5);
            using (var sql = new SqlCapture { Reply = text => text.StartsWith("INSERT") ? key
                : saved ? SqlCapture.Row(text, new { EmployeeFiltersId = 5, TypeCode = (byte)2, ReferenceId = 9, LocationCodes = "1,3" }) : new DataTable() })
            {
                new EmployeeFilteringRepository(CommonModelTests.Connection, Languages.English).SaveEmployeesFilters(new EmployeeFilteringModel { TypeCode = 2, ReferenceId = 9, LocationCodes = "1,3" });
                var insert = sql.Commands.Single(c => c.Key.StartsWith("INSERT [dbo].[EmployeeFiltering]"));
                Assert.Contains("[LocationCodes]", insert.Key);
                Assert.Equal(new object[] { (byte)2, 9, "1,3" }, insert.Value.Values.Where(v => v != DBNull.Value));

                saved = true;
                Assert.Equal("1,3", new EmployeeFilteringRepository(CommonModelTests.Connection, Languages.English).ViewEmployeesFiltering(2, 9).LocationCodes);
            }
        }
    }

    public class VacationDueRepositoryTests
    {
        // The twelve periods of the fiscal year that holds the request month, fiscal years ending
        // in monthOfEndYear.
        [Theory]
        [InlineData(12, 3, "2024-1", "2024-12")]
        [InlineData(6, 3, "2023-7", "2024-6")]
        [InlineData(6, 9, "2024-7", "2025-6")]
        public void BalanceFromStartTakesTheFiscalYearOfTheRequest(int monthOfEndYear, int requestMonth, string first, string last)
        {
            var balances = (from year in new short[] { 2023, 2024, 2025 }
                            from period in Enumerable.Range(1, 12)
                            select new VacationsBalancesModel { PYear = year, Period = (byte)period }).ToList();
            using (var repository = new VacationDueRepository(CommonModelTests.Connection, Languages.English))
            {
                var result = repository.GetEmployeeVacationBalanceFromStart(balances, new DateTime(2024, requestMonth, 15), null, monthOfEndYear);
                Assert.Equal(12, result.Count);
                Assert.Equal(first, result.First().PYear + "-" + result.First().Period);
                Assert.Equal(last, result.Last().PYear + "-" + result.Last().Period);
            }
        }
    }
}
