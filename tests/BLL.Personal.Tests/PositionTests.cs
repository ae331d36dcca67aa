using System;
using System.Collections.Generic;
using System.Linq;
using Models.Base;
using Tests.Shared;
using Xunit;

namespace BLL.Personal.Tests
{
    public class PositionRepositoryTests
    {
        [Theory]
        [InlineData(2500, true, 1)]
        [InlineData(6000, true, 2)]
        [InlineData(3000, false, 0)]
        [InlineData(5000, false, 0)]
        public void SalaryOutsideThePositionRangeIsOverload(double salary, bool overload, int status)
        {
            using (new SqlCapture { Reply = text => SqlCapture.Row(text, new { PositionCode = "P1", MinimumSalary = 3000.0, MaximumSalary = 5000.0 }) })
            using (var repository = new PositionRepository(Setup.Connection, Languages.English))
            {
                Assert.Equal(overload, repository.CheckIsOverloadBudget("P1", salary, out var result));
                Assert.Equal(status, result);
            }
        }

        [Fact]
        public void PositionWithoutRangeIsNeverOverload()
        {
            using (new SqlCapture { Reply = text => SqlCapture.Row(text, new { PositionCode = "P1" }) })
            using (var repository = new PositionRepository(Setup.Connection, Languages.English))
            {
                Assert.False(repository.CheckIsOverloadBudget("P1", 1e9, out var status));
                Assert.Equal(0, status);
            }
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("S1", true)]
        public void PositionsOfSectionsAreReadInOneStatement(string section, bool filtered)
        {
            using (var sql = new SqlCapture())
            using (var repository = new PositionRepository(Setup.Connection, Languages.English))
            {
                Assert.Empty(repository.GetPositionsBySection(section));
                Assert.Single(sql.Commands);
                Assert.Contains("[dbo].[Budgets]", sql.Sql);
                Assert.Equal(filtered, sql.Sql.Contains("N'S1'"));
            }
        }
    }
}
