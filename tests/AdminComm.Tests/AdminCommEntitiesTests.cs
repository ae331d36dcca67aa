using System.Collections;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Linq;
using DAL.AdminComm;
using Tests.Shared;
using Xunit;

namespace AdminComm.Tests
{
    public class AdminCommEntitiesTests
    {
        internal const string Connection = "Data Source=127.0.0.1;Initial Catalog=HR;User ID=hr;Password=hr";

        [Fact]
        public void EveryEntitySetOfTheEmbeddedModelTurnsIntoSql()
        {
            using (var context = new AdminCommEntities(Connection))
            {
                var sets = typeof(AdminCommEntities).GetProperties().Where(p => p.PropertyType.Name.StartsWith("DbSet")).ToList();
                Assert.Equal(52, sets.Count);
                foreach (var set in sets)
                    Assert.StartsWith("SELECT", ((IQueryable)set.GetValue(context)).ToString().Trim());
            }
        }

        [Fact]
        public void ReminderLookupReadsTheNotificationColumns()
        {
            // The query TransactionNotification runs to throttle reminders.
            using (var context = new AdminCommEntities(Connection))
            {
                var codes = new int?[] { 3 };
                string sql = context.NotificationUsers.Where(p => p.Notification.EntityCode == 9 && p.Notification.NotificationTypeCode == 2)
                    .Where(p => codes.Contains(p.UserCode)).OrderByDescending(p => p.Notification.CreationDate)
                    .Select(p => p.Notification.CreationDate).ToString();
                Assert.Contains("[NotificationTypeCode]", sql);
                Assert.Contains("[UserCode]", sql);
                Assert.Contains("[CreationDate] DESC", sql);
            }
        }

        [Fact]
        public void NavigationsJoinOnTheirOwnKeys()
        {
            using (var context = new AdminCommEntities(Connection))
            {
                string sql = context.AC_TransactionReply
                    .Where(p => p.AC_AuthorityExport.LocationCode == 2 && p.AC_Transaction.AC_TransactionAuthorities.Any(a => a.AC_Authority.IsActive))
                    .Select(p => p.AC_AuthorityRecommended.Name).ToString();
                Assert.Contains("[ExportAuthorityCode] = [", sql);
                Assert.Contains("[RecommendedAuthorityCode] = [", sql);
                Assert.Contains("[dbo].[AC_TransactionAuthority]", sql);
            }
        }

        [Fact]
        public void PendingTransactionsComeFromTheStoredProcedure()
        {
            using (var capture = new SqlCapture())
            using (var context = new AdminCommEntities(Connection))
            {
                capture.Reply = text =>
                {
                    var table = new DataTable();
                    table.Columns.Add("TransactionCode", typeof(int));
                    table.Rows.Add(9);
                    return table;
                };
                Assert.Equal(9, context.GetPendingTransaction(5).Single());
                Assert.Contains("[dbo].[GetPendingTransaction]", capture.Sql);
                Assert.Equal(5, capture.Parameter("AuthorityCode"));
            }
        }
    }
}
