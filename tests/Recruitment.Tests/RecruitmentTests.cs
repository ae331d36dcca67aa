using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Text.RegularExpressions;
using AutoMapper;
using BLL.Recruitment.Services;
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using DALTATOWeb.Helper;
using Models.Base;
using Models.Recruitment;
using Tests.Shared;
using Xunit;

namespace Recruitment.Tests
{
    public class RecruitmentTests
    {
        static RecruitmentTests()
        {
            AppBranchProperties.BranchAppConnection = "Data Source=127.0.0.1;Initial Catalog=HR;User ID=hr;Password=hr";
            Database.SetInitializer<RecruitmentEntities>(null);
            Mapper.Initialize(cfg => RecruitmentAutoMapperConfig.Configure(cfg));
        }

        public static TheoryData<string> EntitySets()
        {
            var data = new TheoryData<string>();
            foreach (var p in typeof(RecruitmentEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
                data.Add(p.Name);
            return data;
        }

        // The model loads from the shipped .csdl/.ssdl/.msl and every entity set turns into SQL.
        [Theory]
        [MemberData(nameof(EntitySets))]
        public void EntitySetTranslatesToSql(string set)
        {
            using (var context = new RecruitmentEntities(AppBranchProperties.BranchAppConnection))
            {
                var query = (IQueryable)typeof(RecruitmentEntities).GetProperty(set).GetValue(context);
                Assert.StartsWith("SELECT", query.ToString());
            }
        }

        [Fact]
        public void JobQuestionNeighbourQueryTranslates()
        {
            using (var context = new RecruitmentEntities(AppBranchProperties.BranchAppConnection))
            {
                var sql = context.Rec_RecruitJobQuestion.Where(p => p.RecruitJobQuestionCode > 3).OrderBy(p => p.RecruitJobQuestionCode)
                    .Where(p => p.RecruitJobCode == 1).Select(p => new { p.QuestionGrade, p.Rec_QuestionTemplate.QuestionDescription }).ToString();
                Assert.Contains("Rec_QuestionTemplate", sql);
            }
        }

        [Fact]
        public void LookupMapsRoundTrip()
        {
            var entity = new Rec_JobType { JobTypeCode = 7, Name = "Full time", Arabic_Name = "دوام كامل" };
            var model = Mapper.Map<Rec_JobType, JobTypeModel>(entity);
            Assert.Equal(7, model.JobTypeCode);
            var back = Mapper.Map<JobTypeModel, Rec_JobType>(model);
            Assert.Equal(new[] { "Full time", "دوام كامل" }, new[] { back.Name, back.Arabic_Name });
        }

        [Fact]
        public void StageDetailMapsEvaluations()
        {
            var detail = new Rec_JobApplyingStageDetail { JobApplyingStageDetailCode = 3, ResultStatus = 1 };
            detail.Rec_JobApplyingStageEvaluation.Add(new Rec_JobApplyingStageEvaluation { EvaluationInterviewStageCode = 5 });
            var model = Mapper.Map<Rec_JobApplyingStageDetail, JobApplyingStageDetailModel>(detail);
            Assert.Equal(5, model.JobApplyingStageEvaluations.Single().EvaluationInterviewStageCode);
            Assert.Single(Mapper.Map<JobApplyingStageDetailModel, Rec_JobApplyingStageDetail>(model).Rec_JobApplyingStageEvaluation);
        }

        // Interview result rules: absence needs a reason, attendance a time, a final stage a result.
        [Theory]
        [InlineData((byte)0, null, (byte)1, (byte)1, "AbsenceReason")]
        [InlineData((byte)1, null, (byte)1, (byte)1, "AttendTime")]
        [InlineData((byte)1, "10:00", (byte)0, (byte)0, "ResultStatus")]
        [InlineData((byte)1, "10:00", (byte)0, (byte)1, null)]
        public void InterviewResultRules(byte attend, string attendTime, byte another, byte result, string failing)
        {
            var model = new JobApplyingStageDetailModel
            {
                FromTime = TimeSpan.FromHours(9), ToTime = TimeSpan.FromHours(10), AttendInterview = attend,
                AttendTime = attendTime == null ? (TimeSpan?)null : TimeSpan.Parse(attendTime), HasAnotherInterview = another, ResultStatus = result
            };
            var errors = model.Validate(new System.ComponentModel.DataAnnotations.ValidationContext(model)).SelectMany(e => e.MemberNames).ToList();
            if (failing == null) Assert.Empty(errors); else Assert.Equal(new[] { failing }, errors);
        }

        // An evaluated question needs a positive grade; other kinds do not.
        [Theory]
        [InlineData((int)QuestionKinds.Evaluated, null, true)]
        [InlineData((int)QuestionKinds.Evaluated, 5, false)]
        [InlineData((int)QuestionKinds.KillerQuestion, null, false)]
        public void EvaluatedQuestionNeedsGrade(int kind, int? grade, bool fails)
        {
            var model = new ClosedQuestionTemplateModel { QuestionKind = kind, QuestionGrade = grade };
            Assert.Equal(fails, model.Validate(new System.ComponentModel.DataAnnotations.ValidationContext(model)).Any());
        }

        // A ranking question's answers are replaced by the given ones, built as HrHost builds the
        // service: its repository and unit of work share one context. The question is read with
        // its stored ranking answer (code 9, in the columns of the Include's sixth branch).
        [Fact]
        public void UpdateQuestionAnswerReplacesTheRankingAnswers()
        {
            var identity = 100;
            var question = new object[] { 5, 5, 1, 2, null, false, null, false, 6 }.Concat(new object[20]).Concat(new object[] { 9, 5, "Old", "قديم", 1 }).ToArray();
            using (var sql = new SqlCapture { Reply = text => text.StartsWith("INSERT") ? Row(new[] { "RecruitRankingAnswerCode" }, identity++)
                : Row(Regex.Matches(text.Substring(0, text.IndexOf("FROM", StringComparison.Ordinal)), @"AS \[(\w+)\]").Cast<Match>().Select(m => m.Groups[1].Value), question) })
            {
                var context = new RecruitmentEntities(AppBranchProperties.BranchAppConnection);
                var service = new RecruitJobQuestionService(new RecruitmentUoW(context), new RecruitJobQuestionRepository(context));
                service.UpdateQuestionAnswer(new RecruitJobQuestionModel
                {
                    RecruitJobQuestionCode = 5, QuestionTypeCode = 7, Rec_RecruitRankingAnswer = new List<RecruitRankingAnswerModel>
                    {
                        new RecruitRankingAnswerModel { RecruitJobQuestionCode = 5, AnswerDescription = "First", AnswerDescription_Arabic = "الأول", RankingAnswerCorrect = 1 },
                        new RecruitRankingAnswerModel { RecruitJobQuestionCode = 5, AnswerDescription = "Second", AnswerDescription_Arabic = "الثاني", RankingAnswerCorrect = 2 }
                    }
                });
                var inserts = sql.Commands.Where(c => c.Key.StartsWith("INSERT [dbo].[Rec_RecruitRankingAnswer]")).Select(c => string.Join("|", c.Value.Values));
                Assert.Equal(new[] { "5|First|الأول|1", "5|Second|الثاني|2" }, inserts.OrderBy(i => i));
                Assert.Equal(9, sql.Commands.Single(c => c.Key.StartsWith("DELETE [dbo].[Rec_RecruitRankingAnswer]")).Value.Values.Single());
            }
        }

        // A ranking question whose answers are stored reports that it has answers.
        [Fact]
        public void RankingQuestionWithStoredAnswersHasAnswers()
        {
            using (new SqlCapture { Reply = text => Row(new[] { "C1" }, text.Contains("[Rec_RecruitRankingAnswer]")) })
            {
                var context = new RecruitmentEntities(AppBranchProperties.BranchAppConnection);
                var service = new RecruitJobQuestionService(new RecruitmentUoW(context), new RecruitJobQuestionRepository(context));
                Assert.True(service.CheckRecruitJobAnswerExist((int)QuestionTypeEnum.RankingType, 5));
            }
        }

        // Removing a list of models deletes their rows.
        [Theory]
        [InlineData(typeof(CompanyDomainRepository), typeof(CompanyDomainModel), typeof(Rec_CompanyDomain), "CompanyDomainCode")]
        [InlineData(typeof(CompanySizeRepository), typeof(CompanySizeModel), typeof(Rec_CompanySize), "CompanySizeCode")]
        [InlineData(typeof(JobCategoryRepository), typeof(JobCategoryModel), typeof(Rec_JobCategory), "JobCategoryCode")]
        [InlineData(typeof(JobOfferParameterGroupRepository), typeof(JobOfferParameterGroupModel), typeof(Rec_JobOfferParameterGroup), "JobOfferParameterGroupCode")]
        [InlineData(typeof(JobOfferParameterRepository), typeof(JobOfferParameterModel), typeof(Rec_JobOfferParameter), "JobOfferParameterCode")]
        [InlineData(typeof(JobRoleRepository), typeof(JobRoleModel), typeof(Rec_JobRole), "JobRoleCode")]
        [InlineData(typeof(JobTypeRepository), typeof(JobTypeModel), typeof(Rec_JobType), "JobTypeCode")]
        [InlineData(typeof(PersonalInterviewStagesRepository), typeof(PersonalInterviewStagesModel), typeof(Rec_PersonalInterviewStages), "PersonalInterviewStageCode")]
        [InlineData(typeof(RecruitRequiredFileRepository), typeof(RecruitRequiredFileModel), typeof(Rec_RecruitRequiredFiles), "RecruitRequiredFileCode")]
        [InlineData(typeof(RejectHiringRepository), typeof(RejectHiringModel), typeof(Rec_ReasonsRejectHiring), "RejectHiringCode")]
        [InlineData(typeof(VisaStatusRepository), typeof(VisaStatusModel), typeof(Rec_VisaStatus), "VisaStatusCode")]
        public void RemoveRangeDeletesTheRows(Type repository, Type model, Type entity, string key)
        {
            using (var sql = new SqlCapture { Reply = text => Stored(text, entity, key, 5) })
            {
                var context = new RecruitmentEntities(AppBranchProperties.BranchAppConnection);
                var items = Array.CreateInstance(model, 1);
                items.SetValue(Activator.CreateInstance(model), 0);
                model.GetProperty(key).SetValue(items.GetValue(0), 5);
                repository.GetMethod("RemoveRange").Invoke(Activator.CreateInstance(repository, context), new object[] { items });
                new RecruitmentUoW(context).Commit();
                Assert.Equal(5, sql.Commands.Single(c => c.Key.StartsWith("DELETE")).Value.Values.Single());
            }
        }

        // Rejecting a candidate needs no interview stage: the job has none and the status is saved.
        [Fact]
        public void RejectingACandidateOfAJobWithoutStages()
        {
            using (var sql = new SqlCapture { Reply = text => text.Contains("FROM [dbo].[Rec_ApplyForJob]") ? Stored(text, typeof(Rec_ApplyForJob), "ApplyForJobCode", 3) : new DataTable() })
            {
                var context = new RecruitmentEntities(AppBranchProperties.BranchAppConnection);
                var service = new ApplyForJobService(new RecruitmentUoW(context), new ApplyForJobRepository(context));
                service.UpdateEvaluationStatus(new List<ApplyForJobModel> { new ApplyForJobModel { ApplyForJobCode = 3, EvaluationStatus = 2 } }, new DateTime(2024, 5, 1), "1445/10/22", 1);
                Assert.Equal((byte)2, sql.Commands.Single(c => c.Key.StartsWith("UPDATE [dbo].[Rec_ApplyForJob]")).Value.Values.OfType<byte>().Single());
            }
        }

        // Moving past the first or the last question of a posting gives null.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void NoQuestionBeyondTheEnds(bool isPrevious)
        {
            using (new SqlCapture())
            {
                var context = new RecruitmentEntities(AppBranchProperties.BranchAppConnection);
                var service = new RecruitJobQuestionService(new RecruitmentUoW(context), new RecruitJobQuestionRepository(context));
                Assert.Null(service.GetRecruitJobQuestion(Languages.English, 1, 5, isPrevious));
            }
        }

        // One stored row of the entity read by the statement, its key set to the given code.
        private static DataTable Stored(string sql, Type entity, string key, int code)
        {
            var table = SqlCapture.Row(sql, new { }, entity);
            table.Rows[0][key] = code;
            return table;
        }

        // One row with the given columns: the given values first, the rest null.
        private static DataTable Row(IEnumerable<string> columns, params object[] values)
        {
            var table = new DataTable();
            foreach (var column in columns) table.Columns.Add(column, typeof(object));
            table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => c.Ordinal < values.Length ? values[c.Ordinal] ?? DBNull.Value : DBNull.Value).ToArray());
            return table;
        }
    }
}
