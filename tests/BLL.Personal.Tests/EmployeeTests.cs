using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Models.Base;
using Models.Personal;
using Tests.Shared;
using Xunit;

namespace BLL.Personal.Tests
{
    public class EmployeeRepositoryTests
    {
        // The LocationManadatory setting that the constructor reads; every other statement reads no rows.
        private static SqlCapture Capture(string locationMandatory) => new SqlCapture
        {
            Reply = text => text.Contains("[ConfigParameter]") && locationMandatory != null
                ? SqlCapture.Row(text, new { ConfigCategoryCode = 1, ConfigKey = "LocationManadatory", RequestTypeId = 0, ConfigValue = locationMandatory, OrderNo = 1, ModifiedBy = 1, ModificationDate = DateTime.Today })
                : new DataTable()
        };

        [Fact]
        public void GetByIdReadsTheEmployeeAndItsNamesInOneStatement()
        {
            using (var sql = Capture("False"))
            {
                var repository = new EmployeeRepository(Setup.Connection, Languages.Arabic);
                Assert.Null(repository.GetById(1042));
                var statement = sql.Commands[sql.Commands.Count - 1];
                Assert.Contains("FROM [dbo].[Employees]", statement.Key);
                Assert.Contains("[dbo].[Contract]", statement.Key);
                Assert.Contains("[dbo].[EmployeesExtend]", statement.Key);
                Assert.Contains(1042, statement.Value.Values);
            }
        }

        [Fact]
        public void WithoutTheLocationSettingTheRepositoryCannotBeCreated()
        {
            using (Capture(null))
            {
                Assert.Throws<InvalidOperationException>(() => new EmployeeRepository(Setup.Connection, Languages.English));
            }
        }

        [Fact]
        public void PrivilegedEmployeesAreLimitedToTheSearchSectionsAndUsers()
        {
            using (var sql = Capture("True"))
            {
                var repository = new EmployeeRepository(Setup.Connection, Languages.English);
                var search = new EmployeeSearch
                {
                    SectionCode = new List<string> { "S1", "S2" },
                    UserEmployees = new List<int> { 7, 9 },
                    SrchUserLocations = new List<byte> { 1 },
                    UserEmployeesFullOption = new List<int>(),
                    EmpCode = 3
                };
                Assert.Empty(repository.GetAllEmployeesByPrivilage(search, false));
                Assert.Contains("N'S1', N'S2'", sql.Sql);
                Assert.Contains("7, 9", sql.Sql);
                Assert.Contains("[dbo].[SecurityUser", sql.Sql);
            }
        }

        [Fact]
        public void ATeamMemberWithoutAKnownPositionIsListed()
        {
            Func<string, DataTable> reply = text => text.Contains("[ConfigParameter]")
                ? SqlCapture.Row(text, new { ConfigCategoryCode = 1, ConfigKey = "LocationManadatory", RequestTypeId = 0, ConfigValue = "False", OrderNo = 1, ModifiedBy = 1, ModificationDate = DateTime.Today })
                : text.Contains("FROM [dbo].[EmployeesExtend]") ? SqlCapture.Row(text, new { EmployeeExtendCode = 5 })
                : text.Contains("FROM [dbo].[Employees]") ? SqlCapture.Row(text, new { EmployeeCode = 5, PositionCode = "P9" })
                : new DataTable();
            using (new SqlCapture { Reply = reply })
            {
                var member = new EmployeeRepository(Setup.Connection, Languages.English).GetTeamWork(1).Single();
                Assert.Equal(5, member.EmployeeCode);
                Assert.Null(member.PositionName);
            }
        }

        [Fact]
        public void TotalTimeIsTheTotalOfTheWorkedHours()
        {
            Func<string, DataTable> reply = text => text.Contains("[ConfigParameter]")
                ? SqlCapture.Row(text, new { ConfigCategoryCode = 1, ConfigKey = "Any", RequestTypeId = 0, ConfigValue = "True", OrderNo = 1, ModifiedBy = 1, ModificationDate = DateTime.Today })
                : text.Contains("FROM [dbo].[Employees]") ? SqlCapture.Row(text, new { EmployeeCode = 7, AttendWorkingHours = 8.0 }, typeof(DAL.Personal.Employee))
                : new DataTable();
            using (new SqlCapture { Reply = reply })
            {
                var days = new List<TimeAttendanceModel>
                {
                    new TimeAttendanceModel { EmployeeCode = 7, Date = new DateTime(2024, 3, 3), AcTimeIn = "08:00", AcTimeOut = "15:30" }
                };
                var profile = new EmployeeRepository(Setup.Connection, Languages.English).EmployeeAttendanceInfo(days, new List<Models.WorkFlow.VacationTypeModel>(), new List<Models.WorkFlow.TimePermissionsTypeModel>());
                Assert.Equal(7.5m, profile.TotalWorkingHours);
                Assert.Equal(7.5m, profile.TotalTime);
            }
        }
    }
}
