using System.Data.Entity.Core;
using System.Data.SqlClient;
using System.Reflection;
using Xunit;

namespace HrHost.Tests
{
    public class HostTests
    {
        [Fact]
        public void RunsAJobNamedByClassAndMethod()
        {
            Assert.Equal("one thousand two hundred and thirty-four American Dollars and fifty Cents",
                Program.Run("CurrencyNumbering", "Convert", new[] { "1234.5", "English" }));
            Assert.Equal("1438/09/25", Program.Run("DALTATO.Utilities.DateTimeUtilities", "ConvertDateToHijri", new[] { "2017-06-20" }));
        }

        [Fact]
        public void BuildsAServiceWithItsRepositoryAndUnitOfWorkUpToTheDatabase()
        {
            Program.Configure();
            var error = Assert.Throws<TargetInvocationException>(() => Program.Run("VisaStatusService", "GetAll", new[] { "English" }));
            Assert.IsType<SqlException>(Assert.IsType<EntityException>(error.InnerException).InnerException);
        }
    }
}
