using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DAL.Common;
using Xunit;

namespace BLL.Common.Tests
{
    public class CommonModelTests
    {
        internal const string Connection = "Data Source=127.0.0.1;Initial Catalog=Payroll;User ID=hr;Password=hr";

        public static IEnumerable<object[]> EntitySets() =>
            typeof(CommonEntities).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .Select(p => new object[] { p.Name });

        // Every entity set that BLL.Common queries maps to a table of the shipped model.
        [Theory]
        [MemberData(nameof(EntitySets))]
        public void EntitySetLoadsFromTheShippedModel(string set)
        {
            using (var db = new CommonEntities(Connection))
            {
                var query = (IQueryable)typeof(CommonEntities).GetProperty(set).GetValue(db);
                var table = db.GetType().GetProperty(set).PropertyType.GetGenericArguments()[0].Name;
                Assert.Contains("FROM [dbo].[" + table + "]", query.ToString());
            }
        }
    }
}
