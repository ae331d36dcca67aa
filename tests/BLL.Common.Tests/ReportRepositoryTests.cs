using System;
using System.Data;
using System.Linq;
using System.Reflection;
using DAL.Common;
using Models.Base;
using Models.WorkFlow;
using Tests.Shared;
using Xunit;

namespace BLL.Common.Tests
{
    public class ReportSignatureTests
    {
        // A 13 x 10 signature as the users' screen stores it: a PNG data URI.
        internal const string Signature = "data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAA0AAAAKCAYAAABv7tTEAAAABGdBTUEAALGPC/xhBQAAAAFzUkdCAK7OHOkAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAEBJREFUKJGVj8kNADAIwxLU/VemL6QegIjfdgR0d4eIqYEckQQALEWOT9rolYMyIvnJZVStp9FEvqLulAybrp9st2gZHHuflm0AAAAASUVORK5CYII=";

        // Each report scales a stored signature to 130 x 100 and prints the PNG bytes.
        [Fact]
        public void StoredSignatureIsScaledForTheReport()
        {
            var repository = new ReportResignationRequestRepository(CommonModelTests.Connection, Languages.English);
            var png = (byte[])typeof(ReportResignationRequestRepository).GetMethod("GetImageSig", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(repository, new object[] { Signature });
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
            // IHDR: width and height, big-endian.
            Assert.Equal(130, png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]);
            Assert.Equal(100, png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]);
        }
    }

    public class VacationOpenBalanceTests
    {
        // The opening balance is the first period of the fiscal year that holds the request.
        [Theory]
        [InlineData(12, 3, "2024-1")]
        [InlineData(6, 3, "2023-7")]
        public void OpeningBalanceIsTheFirstPeriodOfTheFiscalYear(int monthOfEndYear, int requestMonth, string expected)
        {
            var balances = (from year in new short[] { 2023, 2024 }
                            from period in Enumerable.Range(1, 12)
                            select new VacationsBalancesModel { PYear = year, Period = (byte)period }).ToList();
            using (var repository = new VacationDueRepository(CommonModelTests.Connection, Languages.English))
            {
                var open = repository.GetEmployeeVacationBalanceOpenBalance(balances, new DateTime(2024, requestMonth, 15), null, monthOfEndYear);
                Assert.Equal(expected, open?.PYear + "-" + open?.Period);
            }
        }
    }

    public class SecurityPrivilegeTests
    {
        private static DataTable Value(object value)
        {
            var table = new DataTable { Columns = { { "C1", value.GetType() } } };
            table.Rows.Add(value);
            return table;
        }

        // The first privilege of a module takes the first ID of the module's block.
        [Fact]
        public void FirstPrivilegeOfAModuleOpensItsBlock()
        {
            using (new SqlCapture { Reply = text => text.Contains("MAX(") ? new DataTable { Columns = { { "A1", typeof(int) } }, Rows = { { DBNull.Value } } }
                : Value(6) })
            {
                Assert.Equal(1001, new SecurityRepository(CommonModelTests.Connection, Languages.English).GetSecurityPrivilegID(45));
            }
        }

        // Granting menu 45 (the part after the dash) reuses the menu's privilege 3001.
        [Fact]
        public void GrantingAMenuReusesItsPrivilege()
        {
            using (var sql = new SqlCapture { Reply = text =>
                text.Contains("EXISTS") ? Value(text.Contains("[SecurityPrivilege]") && text.Contains("[SystemMenuCode] = @p__linq__0"))
                : text.Contains("FROM [dbo].[SecurityPrivilege]") && text.Contains("[SystemMenuCode] = @p__linq__0") ? SqlCapture.Row(text, new { ID = 3001, SystemMenuCode = 45, PrivilegeType = (byte)1 }, typeof(SecurityPrivilege))
                : text.Contains("FROM [dbo].[SystemMenu]") ? SqlCapture.Row(text, new { SystemMenuCode = 45, Name = "Leave" }, typeof(SystemMenu))
                : text.Contains("scope_identity()") ? new DataTable { Columns = { { "ID", typeof(int) } }, Rows = { { 1 } } }
                : new DataTable() })
            {
                Assert.True(new SecurityRepository(CommonModelTests.Connection, Languages.English).AddUserPrivilege(2, "12-45", 9, DateTime.Today, 1));
                Assert.DoesNotContain("INSERT [dbo].[SecurityPrivilege]", sql.Sql);
                var grant = sql.Commands.Single(c => c.Key.StartsWith("INSERT [dbo].[SecurityUserDetail]"));
                Assert.Contains(3001, grant.Value.Values);
            }
        }

        // A manager of an Org6 (or Org4) unit sees the staff of that unit.
        [Theory]
        [InlineData(72, "Org6")]
        [InlineData(74, "Org4")]
        public void OrganizationManagerSeesTheStaffOfTheUnit(int structureFrom, string level)
        {
            using (var sql = new SqlCapture { Reply = text =>
                text.Contains("EXISTS") ? Value(text.Contains("[dbo].[" + level + "]"))
                : text.Contains("FROM [dbo].[ConfigParameter]") ? SqlCapture.Row(text, new { ConfigValue = structureFrom.ToString() }, typeof(ConfigParameter))
                : text.Contains("FROM [dbo].[" + level + "]") ? Value(4)
                : new DataTable() })
            {
                new SecurityRepository(CommonModelTests.Connection, Languages.English).GetUserEmployeePrivilage(5);
                Assert.Contains("WHERE [Extent1].[" + level + "Code] IN (4)", sql.Commands.Last().Key);
            }
        }
    }

    public class ReportDeleteTests
    {
        // A report is deleted with its formula rows.
        [Fact]
        public void DeletingAReportRemovesItsFormulas()
        {
            using (var sql = new SqlCapture { Reply = text =>
                text.Contains("FROM [dbo].[Reports] AS") ? SqlCapture.Row(text, new { ReportCode = 7 }, typeof(Reports))
                : text.Contains("FROM [dbo].[ReportsFormula] AS") ? SqlCapture.Row(text, new { ReportsFormulaCode = 3, ReportCode = 7 }, typeof(ReportsFormula))
                : new DataTable() })
            {
                new ReportsRepository(CommonModelTests.Connection, Languages.English).Delete(7);
                Assert.Contains("DELETE [dbo].[ReportsFormula]", sql.Sql);
                Assert.Contains("DELETE [dbo].[Reports]", sql.Sql);
            }
        }
    }
}
