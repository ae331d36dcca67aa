using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Reflection;
using Xunit;

namespace HrHost.Tests
{
    public class HostTests
    {
        static HostTests()
        {
            Program.Configure();
        }

        [Fact]
        public void RunsAJobNamedByClassAndMethod()
        {
            Assert.Equal("one thousand two hundred and thirty-four American Dollars and fifty Cents",
                Program.Run("CurrencyNumbering", "Convert", new[] { "1234.5", "English" }));
            Assert.Equal("1438/09/25", Program.Run("DALTATO.Utilities.DateTimeUtilities", "ConvertDateToHijri", new[] { "2017-06-20" }));
        }

        [Theory]
        [InlineData("VisaStatusService", "GetAll", new[] { "English" })]
        [InlineData("HousingLookupService", "GetHousingTypes", new string[0])]
        [InlineData("HousingTransactionService", "GetById", new[] { "5", "Arabic" })]
        [InlineData("AuditingRepository", "GetAllAuditActions", new[] { "{}", "false", "", "{\"PageSize\":20}" })]
        public void BuildsTheClassAsTheFrontEndDidUpToTheDatabase(string className, string method, string[] arguments)
        {
            var error = Assert.Throws<TargetInvocationException>(() => Program.Run(className, method, arguments));
            Assert.IsType<SqlException>(Assert.IsType<EntityException>(error.InnerException).InnerException);
        }
    }
}
