using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AutoMapper;
using BLL.Personal;
using DAL.Personal;
using Models.Attendance;
using Models.Personal;
using Models.Base;
using Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BLL.Personal.Tests
{
    public static class Setup
    {
        internal const string Connection = "Data Source=127.0.0.1;Initial Catalog=HR;User ID=hr;Password=hr";

        static Setup()
        {
            Mapper.Initialize(PersonalAutoMapperConfig.Configure);
        }

        // Runs the static constructor once: the one Mapper.Initialize of the test run.
        public static void Mapping() { }

        public static DataTable Table(params (string Name, Type Type, object Value)[] columns)
        {
            var table = new DataTable();
            foreach (var c in columns) table.Columns.Add(c.Name, c.Type);
            table.Rows.Add(columns.Select(c => c.Value).ToArray());
            return table;
        }
    }

    public class BudgetRepositoryTests
    {
        [Fact]
        public void TotalsSumTheBudgetColumnOfTheGivenSectionsAndPosition()
        {
            using (var sql = new SqlCapture { Reply = _ => Setup.Table(("A1", typeof(int), DBNull.Value)) })
            {
                var repository = new BudgetRepository(Setup.Connection, Languages.English);
                Assert.Null(repository.GetBudgetBySectionsAndPosition(new List<string> { "S1", "S2" }, "P1"));
                Assert.Contains("SUM([Extent1].[Budget])", sql.Sql);
                Assert.Contains("[dbo].[Budgets]", sql.Sql);
                Assert.Contains("N'S1', N'S2'", sql.Sql);
            }
        }
    }

    public class MachineRepositoryTests
    {
        public MachineRepositoryTests() => Setup.Mapping();

        [Fact]
        public void AddInsertsTheMachineAndReturnsItsCode()
        {
            using (var sql = new SqlCapture { Reply = _ => Setup.Table(("MachineCode", typeof(int), 7)) })
            {
                var repository = new MachineRepository(Setup.Connection, Languages.English);
                Assert.Equal(7, repository.Add(new MachineModel { Name = "Gate" }));
                Assert.Contains("INSERT [dbo].[Machines]([Name], [Arabic_Name])", sql.Sql);
                Assert.Equal("Gate", sql.Parameter("@0"));
                Assert.Equal(1, repository.OperationResult);
            }
        }

        [Fact]
        public void DeleteRemovesTheMachineFoundByCode()
        {
            var machine = Setup.Table(("MachineCode", typeof(int), 7), ("Name", typeof(string), "Gate"), ("Arabic_Name", typeof(string), "Gate"));
            using (var sql = new SqlCapture { Reply = _ => machine })
            {
                var repository = new MachineRepository(Setup.Connection, Languages.English);
                repository.Delete(7);
                Assert.Contains("DELETE [dbo].[Machines]", sql.Sql);
                Assert.Equal(7, sql.Parameter("@0"));
                Assert.Equal(1, repository.OperationResult);
            }
        }
    }

    public class PersonalAutoMapperConfigTests
    {
        public PersonalAutoMapperConfigTests() => Setup.Mapping();

        [Fact]
        public void DelegationMapsCarryChildrenOnlyFromTheRecord()
        {
            var record = new Emp_Delegation { DelegationId = 3, EmployeeId = 5, DelegatorId = 6 };
            record.Emp_DelegationDetail.Add(new Emp_DelegationDetail { DelegationId = 3, DelegationTypeId = 9 });
            record.Emp_DelegationSection.Add(new Emp_DelegationSection { DelegationId = 3, SectionCode = "S1" });
            var model = Mapper.Map<Emp_Delegation, EmpDelegationModel>(record);
            Assert.Equal(new int?[] { 9 }, model.Emp_DelegationDetail.Select(d => d.DelegationTypeId));
            Assert.Equal("S1", model.Emp_DelegationSection.Single().SectionCode);
            Assert.Equal(3, model.DelegationId);

            // Back to a record, the children and employees are left for the repository to attach.
            var back = Mapper.Map<EmpDelegationModel, Emp_Delegation>(model);
            Assert.Empty(back.Emp_DelegationDetail);
            Assert.Empty(back.Emp_DelegationSection);
            Assert.Equal(6, back.DelegatorId);
        }
    }
}
