using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using Models.Personal;
using Tests.Shared;
using Xunit;

namespace BLL.Personal.Tests
{
    public class EmployeeDelegationRepositryTests
    {
        public EmployeeDelegationRepositryTests() => Setup.Mapping();

        // The constructor reads LocationManadatory; a delegation row answers the other reads.
        private static SqlCapture Capture(bool isAddRequest) => new SqlCapture
        {
            Reply = text => text.Contains("[dbo].[ConfigParameter]")
                ? SqlCapture.Row(text, new { ConfigCategoryCode = 1, ConfigKey = "LocationManadatory", RequestTypeId = 0, ConfigValue = "False", OrderNo = 1, ModifiedBy = 1, ModificationDate = DateTime.Today })
                : text.Contains("EXISTS") ? Setup.Table(("C1", typeof(bool), false))
                : !text.Contains("FROM [dbo].[Emp_Delegation] AS") ? (text.Contains("COUNT(1)") ? Setup.Table(("A1", typeof(int), 0)) : new DataTable())
                : SqlCapture.Row(text, new { DelegationId = 4, EmployeeId = 5, DelegatorId = 6, FromDate = DateTime.Today, ToDate = DateTime.Today, CreationDate = DateTime.Today, IsAddRequest = isAddRequest, RowStatusCode = (byte)1 })
        };

        [Theory]
        [InlineData(false, "UPDATE [dbo].[Emp_Delegation]", "DELETE")]
        [InlineData(true, "DELETE [dbo].[Emp_Delegation]", "UPDATE")]
        public void DeleteRemovesAddRequestsAndOnlyMarksOthersDeleted(bool isAddRequest, string sent, string notSent)
        {
            using (var sql = Capture(isAddRequest))
            using (var repository = new EmployeeDelegationRepositry(Setup.Connection, Languages.English))
            {
                repository.Delete(4);
                var saved = sql.Sql.Substring(sql.Sql.LastIndexOf("SELECT", StringComparison.Ordinal));
                Assert.Contains(sent, sql.Sql);
                Assert.DoesNotContain(notSent, saved.Substring(saved.IndexOf('\n')));
                if (!isAddRequest) Assert.Contains((byte)eRowStatusCode.Deleted, sql.Commands.Last().Value.Values);
            }
        }

        [Fact]
        public void SearchSeesOwnSectionsOrOwnDelegationsNewestFirst()
        {
            using (var sql = Capture(false))
            using (var repository = new EmployeeDelegationRepositry(Setup.Connection, Languages.English))
            {
                var paging = new PagingRequest { PageSize = 10 };
                var result = repository.GetAll(new SerchEmpTrackModel { CurrentEmpSectionCode = new List<string> { "S1" }, CurrentEmployeeCode = 5 }, paging);
                Assert.Empty(result.Items);
                Assert.Equal("CreationDate", paging.Sort.Single().ColumnName);
                Assert.Contains("[Extent2].[SectionCode] IN (N'S1')", sql.Sql);
                Assert.Contains("OR ([Extent1].[EmployeeId] = @p__linq__0)", sql.Sql);
                Assert.Equal(5, sql.Parameter("p__linq__0"));
            }
        }

        [Fact]
        public void ClashNeedsTheSameEmployeeOverlappingDatesAndACommonType()
        {
            using (var sql = Capture(false))
            using (var repository = new EmployeeDelegationRepositry(Setup.Connection, Languages.English))
            {
                var model = new EmpDelegationModel { EmployeeId = 5, FromDate = DateTime.Today, ToDate = DateTime.Today.AddDays(3) };
                model.Emp_DelegationDetail.Add(new EmpDelegationDetailModel { DelegationTypeId = 9, Ischecked = true });
                model.Emp_DelegationDetail.Add(new EmpDelegationDetailModel { DelegationTypeId = 8 });
                repository.CheckDelegationFound(model);
                Assert.Contains("[Extent2].[DelegationTypeId] IN (9)", sql.Sql);
                Assert.Contains("[Extent1].[EmployeeId] = @p__linq__0", sql.Sql);
            }
        }
    }
}
