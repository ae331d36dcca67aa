using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using NotificationServiceDAL;
using Xunit;

namespace NotificationServiceDAL.Tests
{
    // The model comes from the .csdl/.ssdl/.msl shipped in NotificationServiceDAL; the SQL
    // Server named here is never opened.
    public class NotificationEntitiesTests
    {
        private static NotificationEntities Context() =>
            new NotificationEntities("Data Source=127.0.0.1;Initial Catalog=PayrollSample;Integrated Security=False;User ID=sa;Password=x");

        public static IEnumerable<object[]> Queries()
        {
            // The queries of EmailTemplateTypeRepository, EmailTemplateRepository,
            // EmailPaySlipRepository, EmailVactionDueRepository and EmailEmployeesGroupRepository.
            yield return Case(db => db.EmailTemplateTypes.Include(p => p.EmailTemplates).Include(p => p.EmailRecieverDetails).Where(p => p.EmailTemplateTypeCode == 27), "[dbo].[EmailTemplateType]", "[dbo].[EmailRecieverDetail]", "[dbo].[EmailTemplate]");
            yield return Case(db => db.EmailTemplateLevels.Include(p => p.EmailTemplate).Where(p => p.LevelCode == 1 && p.EmailTemplate.EmailTemplateTypeCode == 3), "[dbo].[EmailTemplateLevel]", "[dbo].[EmailTemplate]");
            yield return Case(db => db.EmailPaySlips.Select(p => new { p.EmailPaySlipCode, p.CreatedByUser.Name, Modified = p.ModifiedByUser.Arabic_Name, Month = p.EmailMonth.Name }), "[dbo].[EmailPaySlip]", "[dbo].[EmailUser]", "[dbo].[EmailMonth]");
            yield return Case(db => db.Employees.Include(p => p.EmailPaySlipDetails).Select(p => new { p.EmployeeCode, p.EmailPaySlipDetails.FirstOrDefault(x => x.EmailPaySlipCode == 5).IsSent }), "[dbo].[Employees]", "[dbo].[EmailPaySlipDetail]");
            yield return Case(db => db.EmailVactionDue.Select(p => new { p.EmailVactionDueCode, Month = p.EmailMonth.Name, ConMonth = p.EmailMonth1.Name, Details = p.EmailVactionDueDetail.Count }), "[dbo].[EmailVactionDue]", "[dbo].[EmailVactionDueDetail]", "[ConPeriod]");
            yield return Case(db => db.EmployeesFlags.Where(p => p.HeHasNoRightToReceiveVacationsBalancesReport.Value == false).Select(s => s.EmployeeCode), "[dbo].[EmployeesFlags]");
            yield return Case(db => db.EmployeesExtend.Where(p => p.HeHasNoRightToReceiveTheSalaryReceipt.Value == false).Select(s => s.EmployeeExtendCode), "[dbo].[EmployeesExtend]");
            yield return Case(db => db.EmailEmployeesGroup.Include(p => p.EmailEmployeesGroupDetails).Where(p => p.EmailEmployeesGroupId == 2), "[dbo].[EmailEmployeesGroup]", "[dbo].[EmailEmployeesGroupDetails]", "[EmailEmployeeGroupId]");
            yield return Case(db => db.EmailLookups.Where(p => p.LookupCode == 1).Select(s => s.LookupDetailCode), "[dbo].[EmailLookup]");
            yield return Case(db => db.EmailUserTypes.Where(p => p.UserTypeCode != 6), "[dbo].[EmailUserType]");
            yield return Case(db => db.Sections.Select(s => s.Name), "[dbo].[Sections]");
            yield return Case(db => db.Levels.Select(s => s.Name), "[dbo].[Levels]");
        }

        private static object[] Case(Func<NotificationEntities, IQueryable> query, params string[] expected) => new object[] { query, expected };

        [Theory]
        [MemberData(nameof(Queries))]
        public void RepositoryQueries_TranslateToSqlOnTheMappedTables(Func<NotificationEntities, IQueryable> query, string[] expected)
        {
            using (var db = Context())
            {
                var sql = query(db).ToString();
                Assert.StartsWith("SELECT", sql.TrimStart());
                foreach (var part in expected)
                    Assert.Contains(part, sql);
            }
        }

        [Fact]
        public void Model_LoadsEveryEntitySetFromTheShippedMetadata()
        {
            using (var db = Context())
            {
                var container = ((IObjectContextAdapter)db).ObjectContext.MetadataWorkspace
                    .GetEntityContainer("NotificationEntities", System.Data.Entity.Core.Metadata.Edm.DataSpace.CSpace);
                var sets = typeof(NotificationEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)).Select(p => p.Name);
                Assert.All(sets, name => Assert.True(container.TryGetEntitySetByName(name, false, out _), name));
            }
        }
    }
}
