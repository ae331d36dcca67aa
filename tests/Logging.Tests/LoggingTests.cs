using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using AutoMapper;
using BLL.Logging;
using DAL.Logging;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using Models.Logging;
using Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Logging.Tests
{
    [Table("Employee", Schema = "hr")]
    [PrimaryKey("Code")]
    public class Employee : IAuditModel
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public decimal Salary { get; set; }
        public DateTime HireDate { get; set; }
        public List<string> Tags { get; set; }
        public List<Phone> Phones { get; set; }
        public byte[] Photo { get; set; }
    }

    [Table("Phone", Schema = "hr")]
    [PrimaryKey("PhoneCode")]
    [MasterTable("Employee", "hr")]
    [MasterTableForeignKey("Code")]
    public class Phone : IAuditModel
    {
        public int PhoneCode { get; set; }
        public int Code { get; set; }
        public string Number { get; set; }
    }

    public class Note : IAuditModel
    {
        public string Text { get; set; }
    }

    public class AuditingDataRepositoryTests
    {
        internal const string Connection = "Data Source=127.0.0.1;Initial Catalog=HR;User ID=hr;Password=hr";

        private static List<AuditData> Rows(AuditingDataRepository repository) =>
            ((LoggingEntities)typeof(AuditingDataRepository).GetField("dbContext", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(repository)).AuditDatas.Local.ToList();

        private static Employee Employee(string name, params Phone[] phones) =>
            new Employee { Code = 5, Name = name, Salary = 1234.567m, HireDate = new DateTime(2020, 1, 2), Tags = new List<string> { "a", "b" }, Phones = phones.ToList() };

        [Theory]
        [InlineData(AuditTypes.Create, "C")]
        [InlineData(AuditTypes.Delete, "D")]
        public void LogRecordsTheEntityAndEachDetailAsOwnRow(AuditTypes type, string code)
        {
            using (var sql = new SqlCapture())
            using (var repository = new AuditingDataRepository(Connection))
            {
                var entity = Employee("Ali", new Phone { PhoneCode = 7, Code = 5, Number = "123" });
                repository.Log(new AuditDataModel { AuditType = type, NewEntity = entity, OldEntity = entity, UserCode = 3, MenuCode = 9 }, 1);

                var rows = Rows(repository);
                Assert.Equal(2, repository.OperationResult);
                Assert.Equal(2, sql.Commands.Count(c => c.Key.StartsWith("INSERT [dbo].[AuditData]")));
                var master = rows.Single(r => r.TableName == "hr.Employee");
                var detail = rows.Single(r => r.TableName == "hr.Phone");
                var values = "{\"Code\":\"5\",\"Name\":\"Ali\",\"Salary\":\"1234.57\",\"HireDate\":\"2020-01-02\",\"Tags\":\"a,b\"}";
                Assert.Equal(new[] { code, "5", null, null, 3.ToString() }, new[] { master.AuditType, master.EntityId, master.MasterTableName, master.MasterEntityId, master.UserCode.ToString() });
                Assert.Equal(values, type == AuditTypes.Create ? master.NewValue : master.OldValue);
                Assert.Null(type == AuditTypes.Create ? master.OldValue : master.NewValue);
                Assert.Equal(new[] { code, "7", "hr.Employee", "5" }, new[] { detail.AuditType, detail.EntityId, detail.MasterTableName, detail.MasterEntityId });
            }
        }

        [Fact]
        public void LogUpdateRecordsChangedFieldsAndPairsDetailsByKey()
        {
            using (new SqlCapture())
            using (var repository = new AuditingDataRepository(Connection))
            {
                var old = Employee("Ali", new Phone { PhoneCode = 7, Number = "123" }, new Phone { PhoneCode = 8, Number = "456" });
                var changed = Employee("Sami", new Phone { PhoneCode = 7, Number = "999" }, new Phone { PhoneCode = 9, Number = "789" });
                repository.Log(new AuditDataModel { AuditType = AuditTypes.Update, OldEntity = old, NewEntity = changed });

                var rows = Rows(repository).OrderBy(r => r.TableName).ThenBy(r => r.EntityId)
                    .Select(r => string.Join("|", r.AuditType, r.TableName, r.EntityId, r.OldValue, r.NewValue));
                Assert.Equal(new[]
                {
                    "U|hr.Employee|5|{\"Name\":\"Ali\"}|{\"Name\":\"Sami\"}",
                    "U|hr.Phone|7|{\"Number\":\"123\"}|{\"Number\":\"999\"}",
                    "D|hr.Phone|8|{\"PhoneCode\":\"8\",\"Code\":\"0\",\"Number\":\"456\"}|",
                    "C|hr.Phone|9||{\"PhoneCode\":\"9\",\"Code\":\"0\",\"Number\":\"789\"}"
                }, rows);
            }
        }

        [Fact]
        public void LogUpdateRecordsAnArrayAndDetailsAddedToAMissingList()
        {
            using (new SqlCapture())
            using (var repository = new AuditingDataRepository(Connection))
            {
                var old = Employee("Ali");
                old.Phones = null;
                old.Photo = new byte[] { 1, 2 };
                var changed = Employee("Ali", new Phone { PhoneCode = 7, Number = "123" });
                changed.Photo = new byte[] { 1, 3 };
                repository.Log(new AuditDataModel { AuditType = AuditTypes.Update, OldEntity = old, NewEntity = changed });

                var rows = Rows(repository).OrderBy(r => r.TableName)
                    .Select(r => string.Join("|", r.AuditType, r.TableName, r.EntityId, r.OldValue, r.NewValue));
                Assert.Equal(new[]
                {
                    "U|hr.Employee|5|{\"Photo\":\"1,2\"}|{\"Photo\":\"1,3\"}",
                    "C|hr.Phone|7||{\"PhoneCode\":\"7\",\"Code\":\"0\",\"Number\":\"123\"}"
                }, rows);
            }
        }

        [Fact]
        public void LogSavesNothingForAnEntityWithoutKeyAndSwallowsErrors()
        {
            using (var sql = new SqlCapture())
            using (var repository = new AuditingDataRepository(Connection))
            {
                repository.Log(new AuditDataModel { AuditType = AuditTypes.Create, NewEntity = new Note { Text = "x" } });
                // An update whose new side lacks a property of the old type throws inside Log.
                repository.Log(new AuditDataModel { AuditType = AuditTypes.Update, OldEntity = new Employee(), NewEntity = new Phone { PhoneCode = 1 } });
                Assert.Empty(sql.Commands);
                Assert.Equal(0, repository.OperationResult);
            }
        }

        [Fact]
        public void LogOfReadyEntriesStoresThemAsGiven()
        {
            using (new SqlCapture())
            using (var repository = new AuditingDataRepository(Connection))
            {
                repository.Log(new List<AuditDataModel>
                {
                    new AuditDataModel { AuditType = AuditTypes.Update, TableName = "hr.Phone", EntityId = "7", MasterTableName = "hr.Employee", MasterEntityId = "5", NewValue = "{}" }
                });
                var row = Rows(repository).Single();
                Assert.Equal(new[] { "Update", "hr.Phone", "7", "hr.Employee", "5", "{}" },
                    new[] { row.AuditType, row.TableName, row.EntityId, row.MasterTableName, row.MasterEntityId, row.NewValue });
                Assert.Equal(1, repository.OperationResult);
            }
        }

        private static object ParameterOf(SqlCapture sql, string pattern) =>
            sql.Parameter(Regex.Match(sql.Commands.Last().Key, pattern).Groups[1].Value);

        [Theory]
        [InlineData(Languages.Arabic, AuditTypes.Delete, "D", 1)]
        [InlineData(Languages.English, null, "", 2)]
        public void GetLogsFiltersByTheSearchAndPagesNewestFirst(Languages language, AuditTypes? type, string code, int languageId)
        {
            using (var sql = new SqlCapture())
            using (var repository = new AuditingDataRepository(Connection, language))
            {
                var result = repository.GetLogs(new AuditDataSearch { AuditType = type, EntityId = "5" }, new PagingRequest { PageSize = 10 });

                Assert.Equal(0, result.Total);
                Assert.Contains("FROM [dbo].[AuditData]", sql.Sql);
                Assert.Contains("ORDER BY [Project1].[TimeAccessed] DESC, [Project1].[MasterEntityId] DESC", sql.Sql);
                Assert.Equal(code, ParameterOf(sql, @"\[AuditType\] = @(\w+)"));
                Assert.Equal("5", ParameterOf(sql, @"\[MasterEntityId\] = @(\w+)"));
                Assert.Equal(languageId, ParameterOf(sql, @"WHEN \(1 = @(\w+)\) THEN \[Extent1\]\.\[MenuDescriptionAr\]"));
            }
        }

        [Fact]
        public void GetLogReadsOneEntryById()
        {
            using (var sql = new SqlCapture())
            using (var repository = new AuditingDataRepository(Connection))
            {
                var id = Guid.NewGuid();
                Assert.Null(repository.GetLog(id));
                Assert.Contains("FROM [dbo].[AuditData] AS [Extent1]", sql.Sql);
                Assert.Contains("WHERE [Extent1].[AuditID] = @p__linq__0", sql.Sql);
                Assert.Equal(id, sql.Parameter("p__linq__0"));
            }
        }
    }

    public class AuditActionRepositoryTests
    {
        static AuditActionRepositoryTests()
        {
            Mapper.Initialize(LoggingAutoMapperConfig.Configure);
        }

        [Theory]
        [InlineData(true, "ali", true)]
        [InlineData(true, "", false)]
        [InlineData(false, "ali", false)]
        public void GetAllAuditActionsUsesQuickSearchOnlyWithText(bool isQuickSearch, string text, bool quick)
        {
            using (var sql = new SqlCapture())
            using (var repository = new AuditingRepository(AuditingDataRepositoryTests.Connection, Languages.English))
            {
                repository.GetAllAuditActions(new AuditActionModel { SrchUserCode = 4 }, isQuickSearch, text, new PagingRequest { PageSize = 5 });

                Assert.Contains("FROM [dbo].[AuditAction]", sql.Sql);
                Assert.Equal(quick, sql.Sql.Contains("[MenuDescriptionAr] LIKE"));
                Assert.Equal(!quick, sql.Sql.Contains("[UserCode] = @"));
                Assert.Contains("ORDER BY [Project1].[TimeAccessed] DESC", sql.Sql);
            }
        }

        [Fact]
        public void AddAuditActionInsertsTheMappedEntry()
        {
            using (var sql = new SqlCapture())
            using (var repository = new AuditingRepository(AuditingDataRepositoryTests.Connection, Languages.English))
            {
                repository.AddAuditAction(new AuditActionModel { AuditID = Guid.NewGuid(), AreaAccessed = "Home/Index", UserCode = 4, MenuCode = 2 });
                Assert.StartsWith("INSERT [dbo].[AuditAction]", sql.Sql);
                Assert.Contains("Home/Index", sql.Commands.Single().Value.Values);
                Assert.Equal(1, repository.OperationResult);
            }
        }

        [Fact]
        public void ForeignerAuditActionsAreAddedAndListed()
        {
            using (var sql = new SqlCapture())
            using (var repository = new ForeignerAuditingRepository(AuditingDataRepositoryTests.Connection, Languages.English))
            {
                repository.AddAuditAction(new ForeignerAuditActionModel { AuditID = Guid.NewGuid(), ForeignerUserCode = 6, HttpMethod = "POST" });
                Assert.StartsWith("INSERT [dbo].[ForeignerAuditAction]", sql.Sql);
                Assert.Equal(1, repository.OperationResult);

                var id = Guid.NewGuid();
                sql.Reply = text =>
                {
                    var table = new DataTable();
                    foreach (var column in new[] { "AuditID", "AreaAccessed", "TimeAccessed", "ForeignerUserCode", "IPAddress", "HttpMethod", "RequestData" })
                        table.Columns.Add(column, column == "AuditID" ? typeof(Guid) : column == "TimeAccessed" ? typeof(DateTime) : column == "ForeignerUserCode" ? typeof(int) : typeof(string));
                    table.Rows.Add(id, "Jobs/Apply", new DateTime(2024, 1, 5), 6, "127.0.0.1", "GET", null);
                    return table;
                };
                var action = repository.GetAllAuditActions().Single();
                Assert.Contains("FROM [dbo].[ForeignerAuditAction]", sql.Commands.Last().Key);
                Assert.Equal(new object[] { id, "Jobs/Apply", 6, "GET" }, new object[] { action.AuditID, action.AreaAccessed, action.ForeignerUserCode, action.HttpMethod });
            }
        }

        [Fact]
        public void AddLogReturnsTheCodeTheDatabaseGives()
        {
            using (var sql = new SqlCapture())
            using (var repository = new SecurityLoginLogRepository(AuditingDataRepositoryTests.Connection, Languages.English))
            {
                sql.Reply = text =>
                {
                    var table = new DataTable();
                    table.Columns.Add("SecurityLoginLogCode", typeof(int));
                    table.Rows.Add(42);
                    return table;
                };
                Assert.Equal(42, repository.AddLog(new SecurityLoginLogModel { SecurityUserCode = 4, UserName = "ali", LoginDate = DateTime.Now }));
                Assert.StartsWith("INSERT [dbo].[SecurityLoginLog]", sql.Sql);
                Assert.Equal(1, repository.OperationResult);
            }
        }
    }
}
