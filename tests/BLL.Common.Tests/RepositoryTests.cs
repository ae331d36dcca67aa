using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
