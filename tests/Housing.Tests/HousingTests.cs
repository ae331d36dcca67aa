using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using System.Reflection;
using AutoMapper;
using BLL.Housing;
using BLL.Housing.Repositories;
using BLL.Housing.Services;
using DAL.Housing;
using DAL.Housing.Repositories;
using DALTATOWeb.Helper;
using Models.Base;
using Models.Housing;
using Xunit;

namespace Housing.Tests
{
    /// <summary>
    /// Turns each query EF compiles into its SQL text and stops it there, before any command
    /// runs, so the repositories' queries are checked without a server.
    /// </summary>
    public sealed class SqlCapture : IDbCommandTreeInterceptor
    {
        static SqlCapture()
        {
            AppBranchProperties.BranchAppConnection = "Data Source=127.0.0.1;Initial Catalog=Housing;Integrated Security=True";
            Database.SetInitializer<HousingEntities>(null);
            DbInterception.Add(new SqlCapture());
            Mapper.Initialize(HousingAutoMapperConfig.Configure);
        }

        public static void Setup() { }

        [ThreadStatic] private static bool translating;

        public void TreeCreated(DbCommandTreeInterceptionContext context)
        {
            // Translating the query builds its trees again: those pass through.
            if (translating) return;
            translating = true;
            try
            {
                var services = (DbProviderServices)((IServiceProvider)EntityProviderFactory.Instance).GetService(typeof(DbProviderServices));
                var command = (EntityCommand)services.CreateCommandDefinition(context.Result).CreateCommand();
                command.Connection = (EntityConnection)context.ObjectContexts.First().Connection;
                throw new CapturedSql(command.ToTraceString());
            }
            finally
            {
                translating = false;
            }
        }

        /// <summary>
        /// A HousingEntities as the program builds it, whose SQL Server connection is replaced by one
        /// that opens without a server (queries stop at TreeCreated before they use it).
        /// </summary>
        public static HousingEntities Context()
        {
            var context = new HousingEntities(AppBranchProperties.BranchAppConnection);
            var connection = (EntityConnection)((IObjectContextAdapter)context).ObjectContext.Connection;
            var offline = new OfflineConnection();
            offline.StateChange += (StateChangeEventHandler)Delegate.CreateDelegate(typeof(StateChangeEventHandler), connection, "StoreConnectionStateChangeHandler");
            typeof(EntityConnection).GetField("_storeConnection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, offline);
            return context;
        }

        public static string Of(Action query)
        {
            var captured = Assert.ThrowsAny<Exception>(query);
            while (!(captured is CapturedSql) && captured.InnerException != null) captured = captured.InnerException;
            return Assert.IsType<CapturedSql>(captured).Message;
        }

        public sealed class CapturedSql : Exception
        {
            public CapturedSql(string sql) : base(sql) { }
        }

        private sealed class OfflineConnection : DbConnection
        {
            private ConnectionState state;
            public override string ConnectionString { get; set; } = AppBranchProperties.BranchAppConnection;
            public override string Database => "Housing";
            public override string DataSource => "127.0.0.1";
            public override string ServerVersion => "11.00.0000";
            public override ConnectionState State => state;
            protected override DbProviderFactory DbProviderFactory => SqlClientFactory.Instance;
            public override void Open() => Change(ConnectionState.Open);
            public override void Close() => Change(ConnectionState.Closed);

            private void Change(ConnectionState next)
            {
                var previous = state;
                state = next;
                OnStateChange(new StateChangeEventArgs(previous, next));
            }

            public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new NotSupportedException();
            protected override DbCommand CreateDbCommand() => throw new NotSupportedException();
        }
    }

    public class HousingModelTests
    {
        static HousingModelTests() => SqlCapture.Setup();

        [Theory]
        [InlineData("HousingTypes")]
        [InlineData("HousingBuildings")]
        [InlineData("HousingTransaction")]
        [InlineData("StaffRooms")]
        [InlineData("StaffRoomsTypes")]
        [InlineData("Employees")]
        [InlineData("Positions")]
        [InlineData("Sections")]
        [InlineData("AuditData")]
        public void EveryEntitySetLoadsFromTheEmbeddedModel(string table)
        {
            using (var context = SqlCapture.Context())
            {
                var set = context.GetType().GetProperties().Single(p => p.Name == table || p.Name == table + "s").GetValue(context);
                Assert.Contains("FROM [dbo].[" + table + "]", SqlCapture.Of(() => set.ToString()));
            }
        }

        [Fact]
        public void LookupJobsTranslate()
        {
            using (var context = SqlCapture.Context())
            {
                var service = new HousingLookupService(new HousingLookupRepository(context));
                Assert.Contains("N' - '", SqlCapture.Of(() => service.GetHousingTypesWithCodes()));
                Assert.Contains("N' - '", SqlCapture.Of(() => service.GetHousingBuildingsWithCodes()));
                Assert.Contains("N' - '", SqlCapture.Of(() => service.GetStaffRoomsTypes()));
                Assert.Contains("N' - '", SqlCapture.Of(() => service.GetStaffRoomsTypesWithCode()));
                Assert.Contains("[RoomNumber]", SqlCapture.Of(() => service.GetStaffRoomsWithCode()));
                Assert.Contains("FROM [dbo].[HousingTypes]", SqlCapture.Of(() => service.GetHousingTypes()));
                Assert.Contains("FROM [dbo].[HousingBuildings]", SqlCapture.Of(() => service.GetHousingBuildings()));
            }
        }

        [Fact]
        public void StaffRoomsFilterOnlyByTheGivenCriteria()
        {
            using (var context = SqlCapture.Context())
            {
                var sql = SqlCapture.Of(() => new HousingLookupService(new HousingLookupRepository(context)).GetStaffRooms("B1", "101"));
                Assert.Contains("[BuildingCode] = @p__linq__", sql);
                Assert.Contains("[RoomNumber] = @p__linq__", sql);
            }
        }

        [Fact]
        public void TransactionJobsTranslate()
        {
            using (var context = SqlCapture.Context())
            {
                var service = new HousingTransactionService(new HousingUoW(context), new HousingTransactionRepository(context));
                Assert.Contains("INNER JOIN [dbo].[Employees]", SqlCapture.Of(() => service.GetById(5, Languages.Arabic)));
                var all = SqlCapture.Of(() => service.GetAll(Languages.English));
                Assert.Contains("LEFT OUTER JOIN [dbo].[Positions]", all);
                Assert.Contains("LEFT OUTER JOIN [dbo].[HousingBuildings]", all);
                var search = SqlCapture.Of(() => service.GetAll(new HousingTransactionModel { RoomNumber = "101" }, Languages.Arabic));
                Assert.Contains("[RoomNumber] = @p__linq__", search);
                Assert.Contains("TOP (1)", SqlCapture.Of(() => service.GetById(new HousingTransactionModel { Serial = 5 }, Languages.Arabic)));
                Assert.Contains("TOP (2)", SqlCapture.Of(() => service.GetNumberOfAvailablePlacesOfRoom("101")));
                Assert.Contains("NOT ((0 = [Extent1].[EmployeeCode])", SqlCapture.Of(() => service.Save(new HousingTransactionModel { EmployeeCode = 7, RoomNumber = "101" })));
            }
        }
    }

    public class HousingMapTests
    {
        static HousingMapTests() => SqlCapture.Setup();

        [Fact]
        public void MapsAreComplete()
        {
            Mapper.AssertConfigurationIsValid();
        }

        [Fact]
        public void TransactionMapsKeepColumnsAndLeaveTheRest()
        {
            var entity = Mapper.Map<HousingTransactionModel, HousingTransaction>(new HousingTransactionModel { Serial = 3, EmployeeCode = 7, RoomNumber = "101", EmployeeName = "x" });
            Assert.Equal(3, entity.Serial);
            Assert.Equal("101", entity.RoomNumber);
            Assert.Null(entity.PayrollSerial);
            var model = Mapper.Map<HousingTransaction, HousingTransactionModel>(new HousingTransaction { Serial = 3, EmployeeCode = 7, BuildingCode = "B1" });
            Assert.Equal("B1", model.BuildingCode);
            Assert.Null(model.SectionCode);
        }

        [Fact]
        public void StaffRoomsMapToTheirModel()
        {
            var rooms = Mapper.Map<IEnumerable<StaffRooms>, IEnumerable<StaffRoomModel>>(new[] { new StaffRooms { RoomNumber = "101", BuildingCode = "B1", Capacity = 4 } });
            Assert.Equal(new byte?(4), rooms.Single().Capacity);
        }
    }

    public class HousingTransactionServiceTests
    {
        private sealed class Rooms : IHousingTransactionRepository, IHousingUoW
        {
            public readonly Dictionary<string, int> Free = new Dictionary<string, int> { ["101"] = 1, ["102"] = 0, ["103"] = 2 };
            public readonly List<string> Calls = new List<string>();
            public HousingTransactionModel Stored = new HousingTransactionModel { Serial = 5, EmployeeCode = 7, RoomNumber = "103" };
            public bool Assigned;

            public HousingTransactionModel GetById(int id, Languages languageId) => Stored;
            public int GetAvailablePlacesOfRoom(string roomNumber) => Free[roomNumber];
            public bool IsEmployeeAssignedToRoom(int? serial, int employeeCode) => Assigned;
            public void ChangeRoomCapacity(string roomNumber, int changeAmount) => Calls.Add(roomNumber + (changeAmount > 0 ? "+" : "") + changeAmount);
            public int AddWithIdentity(HousingTransactionModel entityModel) { Calls.Add("add"); return 1; }
            public void Edit(HousingTransactionModel entityModel) => Calls.Add("edit");
            public void Remove(int id) => Calls.Add("remove " + id);
            public int Commit() { Calls.Add("commit"); return 2; }
            public IEnumerable<HousingTransactionModel> GetAll(Languages languageId) => throw new NotSupportedException();
            public IEnumerable<HousingTransactionModel> GetAll(HousingTransactionModel search, Languages languageId) => throw new NotSupportedException();
            public HousingTransactionModel GetById(HousingTransactionModel search, Languages languageId) => throw new NotSupportedException();
            public void Add(HousingTransactionModel entityModel) => throw new NotSupportedException();
            public void AddRange(IEnumerable<HousingTransactionModel> entitiesModels) => throw new NotSupportedException();
            public void RemoveRange(IEnumerable<HousingTransactionModel> entitiesModels) => throw new NotSupportedException();
        }

        [Theory]
        [InlineData(true, null, "101", -2, "")]
        [InlineData(false, null, "102", -1, "")]
        [InlineData(false, null, "101", 1, "101+1 add")]
        [InlineData(false, 5, "102", -1, "")]
        [InlineData(false, 5, "101", 2, "101+1 103-1 edit commit")]
        [InlineData(false, 5, "103", 2, "edit commit")]
        public void SaveChecksTheEmployeeAndTheRoom(bool assigned, int? serial, string room, int result, string calls)
        {
            var rooms = new Rooms { Assigned = assigned };
            var service = new HousingTransactionService(rooms, rooms);
            service.Save(new HousingTransactionModel { Serial = serial, EmployeeCode = 7, RoomNumber = room });
            Assert.Equal(result, service.OperationResult);
            Assert.Equal(calls, string.Join(" ", rooms.Calls));
        }

        [Fact]
        public void RemoveFreesThePlace()
        {
            var rooms = new Rooms();
            var service = new HousingTransactionService(rooms, rooms);
            service.Remove(5);
            Assert.Equal(2, service.OperationResult);
            Assert.Equal("103-1 remove 5 commit", string.Join(" ", rooms.Calls));
        }
    }
}
