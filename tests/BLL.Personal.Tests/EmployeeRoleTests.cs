using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Models.Base;
using Models.Common;
using Models.Personal;
using Tests.Shared;
using Xunit;

namespace BLL.Personal.Tests
{
    public class EmployeeRoleTests
    {
        // The LocationManadatory setting; an EXISTS test is true only when it reads the given table; other statements read no rows.
        private static SqlCapture Capture(string managedTable) => new SqlCapture
        {
            Reply = text => text.Contains("[ConfigParameter]")
                ? SqlCapture.Row(text, new { ConfigCategoryCode = 1, ConfigKey = "LocationManadatory", RequestTypeId = 0, ConfigValue = "False", OrderNo = 1, ModifiedBy = 1, ModificationDate = DateTime.Today })
                : text.Contains("EXISTS") ? Setup.Table(("C1", typeof(bool), managedTable != null && text.Contains(managedTable))) : new DataTable()
        };

        [Theory]
        [InlineData("[dbo].[Location]", (int)UserTypeEnum.UserTypes.Admin)]
        [InlineData("[dbo].[Departments]", (int)UserTypeEnum.UserTypes.Management)]
        [InlineData("[dbo].[Sections]", (int)UserTypeEnum.UserTypes.ChildManagement)]
        [InlineData(null, (int)UserTypeEnum.UserTypes.Employee)]
        public void AnEvaluatorsUserTypeIsTheRoleOfWhatTheyManage(string managedTable, int userType)
        {
            using (Capture(managedTable))
            {
                var repository = new EmployeeRepository(Setup.Connection, Languages.English);
                Assert.Equal(managedTable == null ? new List<int>() : new List<int> { userType }, repository.GetUserTypeLst(7, 0));
                Assert.Equal(userType, repository.GetUserType(7, (int)BLL.Common.CategoryTypeEnum.Strategic));
            }
        }

        [Theory]
        [InlineData((int)BaseEnum.UserType.Timekeeper, "FROM [dbo].[SecurityUsers]")]
        [InlineData(60, "FROM [dbo].[SecurityUsers]")]
        [InlineData((int)BaseEnum.UserType.Manager, "FROM [dbo].[Employees]")]
        public void AnApproverFoundNowhereIsLookedUpByUserOnlyForTimekeeperAndDataRoles(int userType, string target)
        {
            using (var sql = Capture(null))
            {
                var repository = new EmployeeRepository(Setup.Connection, Languages.English);
                Assert.Null(repository.GetEmployeeTypeBySection("S1", userType, 5));
                var statement = sql.Commands.Last();
                Assert.Contains(target, statement.Key);
                Assert.Equal(target.Contains("SecurityUsers"), statement.Value.Values.Contains(5));
            }
        }

        [Theory]
        [InlineData((int)DAL.Common.EntityState.employee)]
        [InlineData((int)DAL.Common.EntityState.chairman2)]
        public void ASectionRoleOfAnUnknownSectionHasNoHolder(int userType)
        {
            using (var sql = Capture(null))
            {
                var repository = new EmployeeRepository(Setup.Connection, Languages.English);
                Assert.Null(repository.GetEmployeeByUserTypeByHirirarcyTrack(7, userType, null, new Models.WorkFlow.HierarchyRequestTrackModel { SectionCode = "S9" }));
                Assert.Contains("FROM [dbo].[Sections]", sql.Sql);
            }
        }
    }
}
