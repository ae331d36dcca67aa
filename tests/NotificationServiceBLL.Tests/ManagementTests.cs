using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using AutoMapper;
using NotificationServiceDAL;
using NotificationServiceModels;
using Tests.Shared;
using Xunit;

namespace NotificationServiceBLL.Tests
{
    // The management jobs as HrHost runs them: new X(connectionString, language), AutoMapper set up
    // by AutoMapperConfig.Configure; SqlCapture stands in for SQL Server.
    public class ManagementTests
    {
        private const string Connection = "Data Source=127.0.0.1;Initial Catalog=PayrollSample;User ID=sa;Password=change-me;Connect Timeout=5";

        static ManagementTests()
        {
            Mapper.Initialize(AutoMapperConfig.Configure);
        }

        // The key an INSERT reads back.
        private static DataTable Key(string sql, int value)
        {
            var table = new DataTable();
            table.Columns.Add(Regex.Match(sql, @"SELECT \[(\w+)\]").Groups[1].Value, typeof(int));
            table.Rows.Add(value);
            return table;
        }

        private static bool Written(SqlCapture sql, string statement, object value) =>
            sql.Commands.Any(c => c.Key.StartsWith(statement) && c.Value.Values.Contains(value));

        [Fact]
        public void UserSignsInOnlyWithTheStoredPassword_ChangePasswordChecksTheOldOneAndStoresTheNewEncrypted()
        {
            var stored = EncryptAndDecrypt.Encrypt("secret");
            using (var sql = new SqlCapture { Reply = text => SqlCapture.Row(text, new { UserCode = 1, UserName = "admin", Password = stored, Name = "Admin" }, typeof(EmailUser)) })
            using (var users = new UserRepository(Connection, Languages.English))
            {
                Assert.Equal(1, users.AuthenticateUser("admin", "secret")?.UserCode);
                Assert.Equal("admin", sql.Commands.Last().Value.Values.Single());
                Assert.Null(users.AuthenticateUser("admin", "Secret"));

                users.ChangePassword(new ChangePasswordModel { SecurityUserCode = 1, OldPassword = "wrong", Password = "new-one" });
                Assert.Equal(-1, users.OperationResult);
                Assert.DoesNotContain(sql.Commands, c => c.Key.StartsWith("UPDATE"));

                users.ChangePassword(new ChangePasswordModel { SecurityUserCode = 1, OldPassword = "secret", Password = "new-one" });
                Assert.Equal(1, users.OperationResult);
                Assert.True(Written(sql, "UPDATE [dbo].[EmailUser]", EncryptAndDecrypt.Encrypt("new-one")));
            }
        }

        [Fact]
        public void TemplateTypeEditStoresTheSenderPasswordEncrypted_GetByIdGivesItBackReadable()
        {
            using (var sql = new SqlCapture { Reply = text => SqlCapture.Row(text, new { EmailTemplateTypeCode = 4, SenderPassword = EncryptAndDecrypt.Encrypt("old-pass") }, typeof(EmailTemplateType)) })
            {
                Assert.Equal("old-pass", new EmailTemplateTypeRepository(Connection, Languages.English).GetById(4).SenderPassword);

                var types = new EmailTemplateTypeRepository(Connection, Languages.English);
                types.Edit(new EmailTemplateTypeModel { EmailTemplateTypeCode = 4, HaveUserAccount = true, SenderUserName = "hr", SenderPassword = "mail-pass" });
                Assert.Equal(1, types.OperationResult);
                Assert.True(Written(sql, "UPDATE [dbo].[EmailTemplateType]", EncryptAndDecrypt.Encrypt("mail-pass")));
            }
        }

        [Fact]
        public void EmployeesGroupAddSavesTheGroupWithItsEmployees()
        {
            var key = 9;
            using (var sql = new SqlCapture { Reply = text => Key(text, key++) })
            {
                var groups = new EmailEmployeesGroupRepository(Connection, Languages.English);
                var id = groups.Add(new EmailEmployeesGroupModel
                {
                    GroupName = "Drivers", EMail = "drivers@localhost",
                    EmailEmployeesGroupDetails = new List<EmailEmployeesGroupDetailsModel> { new EmailEmployeesGroupDetailsModel { EmployeeCode = 15 }, new EmailEmployeesGroupDetailsModel { EmployeeCode = 16 } }
                });

                Assert.Equal(9, id);
                Assert.True(Written(sql, "INSERT [dbo].[EmailEmployeesGroup](", "Drivers"));
                var details = sql.Commands.Where(c => c.Key.StartsWith("INSERT [dbo].[EmailEmployeesGroupDetails]")).Select(c => c.Value.Values).ToList();
                Assert.Equal(2, details.Count);
                Assert.All(details, values => Assert.Contains(9, values));
                Assert.Equal(new[] { 15, 16 }, details.Select(values => values.Cast<int>().Single(v => v != 9)));
            }
        }

        // No template type is in the capture, so the send stops there, after choosing its employees.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SectionResend_ChoosesTheEmployeesOfTheListedSectionsOnly(bool vactionDue)
        {
            using (var sql = new SqlCapture())
            {
                if (vactionDue)
                    Assert.Throws<InvalidOperationException>(() => new EmailVactionDueRepository(Connection, Languages.English).SendVactionDue(new EmailVactionDueModel { EmailVactionDueCode = 4, SectionCode = "1,20", Resend = true, EmployeeType = 2 }));
                else
                    Assert.Throws<InvalidOperationException>(() => new EmailPaySlipRepository(Connection, Languages.English).SendPaySlip(new EmailPaySlipModel { EmailPaySlipCode = 4, SectionCode = "1,20", Resend = true, EmployeeType = 2 }));

                Assert.Contains("[Extent1].[SectionCode] IN (N'1', N'20')", sql.Sql);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RecipientListing_WithoutASendCode_TakesTheChosenGroups(bool vactionDue)
        {
            using (var sql = new SqlCapture())
            {
                var none = sql.Reply;
                sql.Reply = text => text.Contains("FROM [dbo].[EmailEmployeesGroup] AS") ? SqlCapture.Row(text, new { EmailEmployeesGroupId = 5, EMail = "drivers@localhost" }, typeof(EmailEmployeesGroup)) : none(text);
                var groups = new List<int> { 5 };
                var listed = vactionDue
                    ? new EmailVactionDueRepository(Connection, Languages.English).GetEmployeeEmailVactionDueDetails(null, null, groups, 2).Count
                    : new EmailPaySlipRepository(Connection, Languages.English).GetEmployeeEmailPaySlipDetails(null, null, 2024, 3, groups, 2).Count;

                Assert.Equal(0, listed);
                Assert.Contains("[dbo].[EmailEmployeesGroupDetails]", sql.Sql);
            }
        }

        [Fact]
        public void PaySlipAddSavesTheMailingWithItsDetailRows()
        {
            var key = 12;
            using (var sql = new SqlCapture { Reply = text => Key(text, key++) })
            {
                var paySlips = new EmailPaySlipRepository(Connection, Languages.English);
                var code = paySlips.Add(new EmailPaySlipModel
                {
                    PYear = 2024, Period = 3, CalculateNumber = 1, CreatedBy = 1, CreationDate = new DateTime(2024, 3, 28), SectionCode = "IT",
                    EmailPaySlipDetails = new List<EmailPaySlipDetailModel> { new EmailPaySlipDetailModel { EmployeeCode = 15, EMail = "sam@localhost" }, new EmailPaySlipDetailModel { EmployeeCode = 16, EMail = "lee@localhost" } }
                });

                Assert.Equal(12, code);
                Assert.True(Written(sql, "INSERT [dbo].[EmailPaySlip](", "IT"));
                var details = sql.Commands.Where(c => c.Key.StartsWith("INSERT [dbo].[EmailPaySlipDetail]")).Select(c => c.Value.Values).ToList();
                Assert.Equal(2, details.Count);
                Assert.All(details, values => Assert.Contains(12, values));
                Assert.Equal(new[] { "sam@localhost", "lee@localhost" }, details.Select(values => values.OfType<string>().Single()));
            }
        }
    }
}
