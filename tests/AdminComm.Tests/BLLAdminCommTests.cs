using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using AutoMapper;
using BLL.AdminComm;
using DAL.AdminComm;
using DALTATOArchitectureBase.Paging;
using Models.AdminComm;
using Models.Base;
using Tests.Shared;
using Xunit;

namespace AdminComm.Tests
{
    public static class Setup
    {
        internal const string Connection = AdminCommEntitiesTests.Connection;

        static Setup()
        {
            Mapper.Initialize(cfg =>
            {
                BLL.Common.CommonAutoMapperConfig.Configure(cfg);
                AdminCommAutoMapperConfig.Configure(cfg);
            });
        }

        // Runs the static constructor once: the one Mapper.Initialize of the test run.
        public static void Mapping() { }

        // One column, with one row holding value, or none when value is null.
        public static DataTable Table(string column, object value)
        {
            var table = new DataTable { Columns = { { column, value?.GetType() ?? typeof(object) } } };
            if (value != null) table.Rows.Add(value);
            return table;
        }
    }

    public class AdminCommAutoMapperConfigTests
    {
        [Fact]
        public void TransactionAndDecisionCarryTheirStoredChildListsBothWays()
        {
            var configuration = new MapperConfiguration(AdminCommAutoMapperConfig.Configure);
            configuration.AssertConfigurationIsValid();
            var mapper = configuration.CreateMapper();

            var transaction = new AC_Transaction { TransactionCode = 9, Subject = "Fees", AC_PriorityDegree = new AC_PriorityDegree { PriorityDegreeCode = 2, DegreeColor = "red" } };
            transaction.AC_TransactionAuthorities.Add(new AC_TransactionAuthority { TransactionCode = 9, AuthorityCode = 4, NeedReply = true });
            transaction.AC_TransactionNotes.Add(new AC_TransactionNotes { TransactionCode = 9 });
            var model = mapper.Map<AC_Transaction, TransactionModel>(transaction);
            Assert.Equal(new[] { 4 }, model.TransactionAuthorities.Select(a => a.AuthorityCode));
            Assert.Equal("red", model.PriorityDegree.DegreeColor);
            Assert.Equal("Fees", model.Subject);

            var back = mapper.Map<TransactionModel, AC_Transaction>(model);
            Assert.True(back.AC_TransactionAuthorities.Single().NeedReply);
            Assert.Null(back.AC_PriorityDegree);
            Assert.Empty(back.AC_TransactionNotes);

            var decision = new AC_Decision { DecisionCode = 3 };
            decision.AC_DecisionAuthority.Add(new AC_DecisionAuthority { DecisionCode = 3, AuthorityCode = 7 });
            decision.DecisionLocations.Add(new AC_DecisionLocation { DecisionCode = 3, LocationCode = 2 });
            var decisionModel = mapper.Map<AC_Decision, DecisionModel>(decision);
            Assert.Equal(7, decisionModel.DecisionAuthorities.Single().AuthorityCode);
            Assert.Equal(7, mapper.Map<DecisionModel, AC_Decision>(decisionModel).AC_DecisionAuthority.Single().AuthorityCode);
            Assert.Equal(2, mapper.Map<DecisionModel, AC_Decision>(decisionModel).DecisionLocations.Single().LocationCode);
        }
    }

    public class TransactionRepositoryTests
    {
        [Fact]
        public void OutgoingSearchFiltersByTheUsersAuthoritiesAndTheGivenFields()
        {
            using (var sql = new SqlCapture())
            using (var repository = new TransactionRepository(Setup.Connection, Languages.English))
            {
                // No authorities: an empty page without a query.
                Assert.Equal(0, repository.GetOutgoingTransactions(new TransactionSearch { MyAuthoritiesIdz = new int?[0] }, TimeZoneInfo.Utc, new PagingRequest { Page = 1, PageSize = 10 }).Total);
                Assert.Empty(sql.Commands);

                repository.GetOutgoingTransactions(new TransactionSearch { MyAuthoritiesIdz = new int?[] { 3, 4 }, SrchSubject = "fee", SrchIsExternal = 1, SrchExportAuthorityCode = 8 }, TimeZoneInfo.Utc, new PagingRequest { Page = 1, PageSize = 10 });
                Assert.Contains("WHERE [Extent1].[AuthorityCode] IN (3, 4)", sql.Sql);
                Assert.Contains("[Subject] LIKE @p__linq__3", sql.Sql);
                Assert.Contains("[dbo].[AC_TransactionAuthority]", sql.Sql);
                Assert.Contains("5 <> [Filter1].[TransactionStatusCode1]", sql.Sql);
                Assert.Contains("ORDER BY [Project13].[TransactionDate] DESC", sql.Sql);
                var parameters = sql.Commands.Last().Value;
                Assert.Equal("%fee%", parameters["p__linq__3"]);
                Assert.Equal(true, parameters["p__linq__15"]);
                Assert.Equal(8, parameters["p__linq__17"]);
            }
        }

        [Theory]
        [InlineData(7, true, 7)]
        [InlineData(null, false, 0)]
        public void PendingAuthorityIsTheExportAuthorityOfTheLatestHistory(int? exportAuthority, bool hasHistory, int expected)
        {
            using (var sql = new SqlCapture { Reply = text => hasHistory ? SqlCapture.Row(text, new { AuthorityExportCode = exportAuthority }) : Setup.Table("A1", null) })
            using (var repository = new TransactionRepository(Setup.Connection, Languages.English))
            {
                Assert.Equal(expected, repository.PendingAuthorityCode(9));
                Assert.Contains("ORDER BY [Project1].[ChangeDate] DESC", sql.Sql);
                Assert.Equal(9, sql.Parameter("p__linq__0"));
            }
        }

        [Theory]
        [InlineData(3, -1)]
        [InlineData(4, -2)]
        [InlineData(5, -3)]
        [InlineData(2, 1)]
        public void DeleteIsRefusedForDelayedSkippedAndClosedTransactions(int status, int expected)
        {
            using (new SqlCapture { Reply = text => SqlCapture.Row(text, new { TransactionCode = 9, TransactionStatusCode = status }, typeof(AC_Transaction)) })
            using (var repository = new TransactionRepository(Setup.Connection, Languages.English))
                Assert.Equal(expected, repository.ValidateDelete(9));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EnquiriesOfALocationWithoutAKind2AuthorityAreListed(bool onlyPending)
        {
            using (var sql = new SqlCapture())
            using (var repository = new TransactionRepository(Setup.Connection, Languages.English))
            {
                var search = new TransactionSearch { LocationCode = 2, MyAuthoritiesIdz = new int?[] { 3 }, SrchIsHavePending = onlyPending };
                Assert.Empty(repository.GetTransEnquiryForReplyQuarable(search, 0, 5).ToList());
                Assert.Contains("FROM  [dbo].[AC_TransactionEnquiry] AS", sql.Sql);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ATransactionWithoutAReferralHistoryIsRevoked(bool skipped)
        {
            Func<string, DataTable> reply = text => text.Contains("FROM [dbo].[AC_Transaction] AS")
                ? SqlCapture.Row(text, new { TransactionCode = 9, TransactionStatusCode = 4, AuthorityCode = 3 }, typeof(AC_Transaction))
                : Setup.Table("A1", null);
            using (var sql = new SqlCapture { Reply = reply })
            using (var repository = new TransactionRepository(Setup.Connection, Languages.English))
            {
                if (skipped) repository.RevokeSkippedTransaction(9, 3, DateTime.Today, "1446/01/01", 5, 3);
                else repository.RevokeTransaction(9, 3, DateTime.Today, "1446/01/01", 5);
                Assert.Contains("UPDATE [dbo].[AC_Transaction]", sql.Sql);
                Assert.DoesNotContain("INSERT [dbo].[AC_TransactionHistory]", sql.Sql);
            }
        }
    }

    public class TransactionReplyRepositoryTests
    {
        [Fact]
        public void TheOwnerMayReplyAgainAfterATargetRejectFinished()
        {
            var canAdd = typeof(TransactionReplyRepository).GetMethod("CanAddReplyWhenPendingOnMultiAuthority", BindingFlags.NonPublic | BindingFlags.Instance);
            var transaction = new TransactionModel
            {
                AuthorityCode = 3,
                TransactionAuthorities = new List<TransactionAuthorityModel> { new TransactionAuthorityModel { AuthorityCode = 8, NeedReply = true } },
                TransactionReplies = new List<TransactionReplyModel> { new TransactionReplyModel { AuthorityCode = 8, ExportAuthorityCode = 3, ReplyStatusCode = Constants.TransactionStatus.RejectFinish, CreationDate = DateTime.Today } }
            };
            var repository = new TransactionReplyRepository(Setup.Connection, Languages.English);
            Assert.True((bool)canAdd.Invoke(repository, new object[] { transaction, new List<int?> { 3 }, false }));
        }

        [Theory]
        [InlineData(1, 1, true)]
        [InlineData(4, -1, false)]
        public void OnlyANewReplyIsDeletedWithItsFilesAndHistories(int status, int result, bool deleted)
        {
            using (var sql = new SqlCapture { Reply = text => text.Contains("FROM [dbo].[AC_TransactionReply]") ? SqlCapture.Row(text, new { TransactionReplyCode = 9, ReplyStatusCode = status }, typeof(AC_TransactionReply)) : Setup.Table("A1", null) })
            {
                var repository = new TransactionReplyRepository(Setup.Connection, Languages.English);
                repository.Delete(9);
                Assert.Equal(result, repository.OperationResult);
                Assert.Equal(deleted, sql.Sql.Contains("DELETE [dbo].[AC_TransactionReply]"));
                Assert.Equal(deleted, sql.Sql.Contains("FROM [dbo].[AC_TransactionReplyFile]"));
                Assert.Equal(deleted, sql.Sql.Contains("FROM [dbo].[AC_TransactionHistory]"));
            }
        }
    }

    public class TransactionAuthorityRepositoryTests
    {
        [Fact]
        public void ADelegateAddsToTheUsersOwnExportOffices()
        {
            // Only a query of offices that reads the user's own export offices finds office 4.
            Func<string, DataTable> reply = text => text.Contains("FROM [dbo].[AC_Authority] AS [Extent1]") && text.Contains("[dbo].[AC_SecurityUserExportAuthority]")
                ? SqlCapture.Row(text, new { AuthorityCode = 4, Name = "Audit", AuthorityKind = (byte)3 }, typeof(AC_Authority))
                : Setup.Table("A1", null);
            using (new SqlCapture { Reply = reply })
            using (var repository = new TransactionAuthorityRepository(Setup.Connection, Languages.English))
                Assert.Equal(new[] { 4 }, repository.GetUserExportAuthorities(2, 5, 3, 9, true).Select(a => a.AuthorityCode));
        }
    }

    public class DecisionRepositoryTests
    {
        [Theory]
        [InlineData(null, "ORDER BY [Project4].[DecisionTypeSerial] DESC")]
        [InlineData("DecisionEncode", "ORDER BY [Project4].[DecisionSerial] ASC")]
        public void SearchShowsOwnOrSharedNonDraftDecisionsOfTheLocation(string sortColumn, string order)
        {
            var paging = new PagingRequest { Page = 1, PageSize = 10, Sort = sortColumn == null ? null : new[] { new SortObject { ColumnName = sortColumn, SortDirection = SortDirection.Ascending } } };
            using (var sql = new SqlCapture())
            using (var repository = new DecisionRepository(Setup.Connection, Languages.English))
            {
                repository.GetDecisions(new DecisionSearch { MyAuthoritiesIdz = new List<int> { 3 }, SrchLocationCode = 2, SrchSubject = "x" }, paging);
                Assert.Contains("WHERE (([Extent1].[AuthorityCode] IN (3)) OR (( EXISTS", sql.Sql);
                Assert.Contains("WHERE [Extent4].[AuthorityCode] IN (3)", sql.Sql);
                Assert.Contains("AND (0 = [Extent1].[IsDraft])))", sql.Sql);
                Assert.Contains("[dbo].[AC_DecisionLocation]", sql.Sql);
                Assert.Contains(order, sql.Sql);
                Assert.Equal("%x%", sql.Parameter("p__linq__3"));
                Assert.Equal((byte)2, Convert.ToByte(sql.Parameter("p__linq__11")));
            }
        }

        [Theory]
        [InlineData("007", "008")]
        [InlineData(null, "001")]
        public void NextSerialFollowsTheLastOfTypeYearAndLocation(string last, string expected)
        {
            using (var sql = new SqlCapture { Reply = text => last == null ? Setup.Table("A1", null) : SqlCapture.Row(text, new { DecisionSerial = last }) })
            using (var repository = new DecisionRepository(Setup.Connection, Languages.English))
            {
                Assert.Equal(expected, repository.GetNextDecisionSerial(1, 24, 2));
                Assert.Contains("([Extent1].[DecisionSerial] IS NOT NULL)", sql.Sql);
                Assert.Equal(new object[] { 1, (byte)24, 2 }, new[] { sql.Parameter("p__linq__0"), sql.Parameter("p__linq__1"), sql.Parameter("p__linq__2") });
            }
        }
    }

    public class AuthorityRepositoryTests
    {
        [Fact]
        public void UserAuthoritiesAddThoseDelegatedToThemToday()
        {
            Func<string, DataTable> reply = text =>
                text.Contains("[dbo].[SecurityUserAuthority]") ? SqlCapture.Row(text, new { SecurityUserCode = 5, AuthorityCode = 3, Name = "Finance" })
                : text.Contains("[dbo].[AC_AuthorityDelegation]") ? SqlCapture.Row(text, new { AuthorityCode = 8 })
                : SqlCapture.Row(text, new { AuthorityCode = 8, Name = "Audit", C1 = true });
            using (var sql = new SqlCapture { Reply = reply })
            {
                var authorities = new AuthorityRepository(Setup.Connection, Languages.English).GetUserAuthorities(5, 2);
                Assert.Equal(new[] { "3 Finance False", "8 Audit True" }, authorities.Select(a => a.AuthorityCode + " " + a.Name + " " + a.IsDelegate));
                var delegation = sql.Commands[1].Key;
                Assert.Contains("1 = [Extent1].[RowStatusCode]", delegation);
                Assert.Contains("[Extent1].[DelegatorAuthorityCode] IN (3)", delegation);
                Assert.Contains("NOT ([Extent1].[AuthorityCode] IN (3))", delegation);
                Assert.Contains("WHERE [Extent1].[AuthorityCode] IN (8)", sql.Commands[2].Key);
            }
        }
    }

    public class AuthorityDelegationRepositoryTests
    {
        public AuthorityDelegationRepositoryTests() => Setup.Mapping();

        [Theory]
        [InlineData(true, 0, -1)]
        [InlineData(false, 12, 1)]
        public void AnOverlappingDelegationIsNotAdded(bool overlaps, int code, int result)
        {
            using (var sql = new SqlCapture { Reply = text => text.StartsWith("INSERT") ? Setup.Table("DelegationCode", 12) : SqlCapture.Row(text, new { C1 = overlaps }) })
            using (var repository = new AuthorityDelegationRepository(Setup.Connection, Languages.English))
            {
                var from = new DateTime(2024, 1, 10);
                Assert.Equal(code, repository.Add(new AuthorityDelegationModel { AuthorityCode = 3, DelegatorAuthorityCode = 4, FromDate = from, ToDate = from.AddDays(5), RowStatusCode = 1 }));
                Assert.Equal(result, repository.OperationResult);
                Assert.Equal(!overlaps, sql.Sql.Contains("INSERT [dbo].[AC_AuthorityDelegation]"));
                Assert.Equal(3, sql.Commands[0].Value["p__linq__1"]);
            }
        }
    }

    public class TransactionStatusRepositoryTests
    {
        public TransactionStatusRepositoryTests() => Setup.Mapping();

        [Fact]
        public void AddInsertsTheMappedStatus()
        {
            using (var sql = new SqlCapture { Reply = text => Setup.Table("TransactionStatusCode", 6) })
            {
                Assert.Equal(6, new TransactionStatusRepository(Setup.Connection, Languages.English).Add(new TransactionStatusModel { Name = "Closed", Arabic_Name = "مغلق", StatusColor = "grey", IsVisible = true }));
                Assert.Contains("INSERT [dbo].[AC_TransactionStatus]", sql.Sql);
                Assert.Equal(new object[] { "Closed", "مغلق", "grey", true }, sql.Commands.Last().Value.Values);
            }
        }
    }

    public class TransactionNotificationTests
    {
        [Fact]
        public void NotificationBodyIsTheTemplateFilledFromTheFieldsByRazor()
        {
            // RazorParse is what both notification jobs build their mail and notice bodies with.
            var parse = typeof(TransactionNotification).GetMethod("RazorParse", BindingFlags.NonPublic | BindingFlags.Instance);
            var notification = new TransactionNotification(Setup.Connection, Languages.English, TimeZoneInfo.Utc, "http://hr/");
            var fields = new TransactionFields { TransactionEncode = "12/1445", Subject = "Fees & <dues>", TransactionKind = "External" };
            var body = (string)parse.Invoke(notification, new object[] { "<p>@Model.TransactionEncode: @Model.Subject@if (Model.ActionType == null) {<i> (@Model.TransactionKind)</i>}</p>", fields });
            Assert.Equal("<p>12/1445: Fees &amp; &lt;dues&gt;<i> (External)</i></p>", body);
        }
    }
}
