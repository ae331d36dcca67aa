/*
 * Reads recruitment data through an Entity Framework context to feed dashboard charts and the
 * candidate lists behind them. Each statistics method counts rows of one table under a fixed base
 * filter and turns each count into a share of the bucket total. It returns one RecDashboardModel
 * per bucket, tagged with a FieldCode. The paired list method takes that FieldCode back as
 * srchFieldCode, reapplies the same bucket condition, and joins users and employee records to
 * build rows in the requested language. The methods share only the injected context and keep
 * nothing between calls, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Models.Recruitment;
using Models.Common;
using Models.Base;
using Models.Dashboard.Resources;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Read-only repository: no method adds, changes or saves entities, and each call builds fresh
    /// queries against the same context.
    /// </summary>
    public class RecDashboardRepository : IRecDashboardRepository
    {

        #region Fields

        /// <summary>
        /// Supplied by the caller and used by every query in the class; this class never disposes
        /// it, so its lifetime stays with whoever created it.
        /// </summary>
        private readonly RecruitmentEntities _context;

        #endregion

        #region Ctor
        public RecDashboardRepository(RecruitmentEntities context)
        {
            this._context = context;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Counts submitted applications in four buckets and returns them in the order accepted,
        /// rejected, killer question, no action. languageId is not read here; the category labels
        /// come from DashboardRes instead.
        /// </summary>
        public List<Models.Recruitment.RecDashboardModel> GetAcceptedAndRejectedStatistics(Models.Base.Languages languageId,
                                                                                           Int32? srchRecruitJobCode)
        {
            List<RecDashboardModel> lstStatistics = new List<RecDashboardModel>();

            // Only null removes the job filter. Because the null test sits inside the lambda, EF
            // sends it to the database with the rest of the WHERE clause, and a code of 0 is
            // matched literally rather than meaning all jobs.
            var query = _context.Rec_ApplyForJob
                                .Where(p => p.IsSubmitted == true)
                                .Where(p => srchRecruitJobCode == null || p.RecruitJobCode == srchRecruitJobCode);

            // Each Count runs as a separate database query over the same filtered set. The buckets
            // are not exclusive: a row with an accepted or rejected EvaluationStatus whose
            // killerQuestion equals the rejected value is counted twice, while rows with any other
            // EvaluationStatus fall into no bucket.
            Int32 Accepted = query.Count(p => p.EvaluationStatus == (byte)EvaluationStatus.Accepted);
            Int32 Rejected = query.Count(p => p.EvaluationStatus == (byte)EvaluationStatus.Rejected);
            // Rows rejected by the killer question are excluded here so that they are counted in
            // the killerQuestion bucket rather than as not evaluated.
            Int32 NotEval = query.Count(p => p.EvaluationStatus == null && p.killerQuestion != (Byte)EvaluationStatus.Rejected);
            Int32 killerQuestion = query.Count(p => p.killerQuestion == (byte)EvaluationStatus.Rejected);

            // The total is the sum of the bucket counts, not the row count of query. Example: 3
            // accepted, 1 rejected, 0 killer question and 2 not evaluated gives 6, and the values
            // are 0.5, 0.17, 0 and 0.33; these add up to 0.99 because each share is rounded to two
            // places separately.
            Int32 totalQuery = Accepted + Rejected + killerQuestion + NotEval;

            // value is a fraction between 0 and 1, not a percentage. The totalQuery check avoids a
            // division by zero, so when nothing matches, every bucket gets 0. FieldCode is what
            // the chart passes back as srchFieldCode to the list method.
            lstStatistics.Add(new RecDashboardModel
            {
                count = Accepted,
                value = totalQuery > 0 ? Math.Round((double)((double)Accepted / (double)totalQuery), 2) : 0,
                color = "#008000",
                category = DashboardRes.MsgAcceptedInJobs,
                FieldCode = (Int32)EvaluationStatus.Accepted,
            });

            lstStatistics.Add(new RecDashboardModel
            {
                count = Rejected,
                value = totalQuery > 0 ? Math.Round((double)((double)Rejected / (double)totalQuery), 2) : 0,
                color = "#0000C4",
                category = DashboardRes.MsgRejectedInJobs,
                FieldCode = (Int32)EvaluationStatus.Rejected,
            });

            // Codes 4 and 3 are literals, not enum values. They must stay equal to the literal
            // branches in GetCandidateAcceptedAndRejectedInJobs, which tests 3 for no action and 4
            // for killer question.
            lstStatistics.Add(new RecDashboardModel
            {
                count = killerQuestion,
                value = totalQuery > 0 ? Math.Round((double)((double)killerQuestion / (double)totalQuery), 2) : 0,
                color = "#9D0000",
                category = DashboardRes.MsgkillerQuestionInJobs,
                FieldCode = 4,
            });

            lstStatistics.Add(new RecDashboardModel
            {
                count = NotEval,
                value = totalQuery > 0 ? Math.Round((double)((double)NotEval / (double)totalQuery), 2) : 0,
                color = "#D23C15",
                category = DashboardRes.MsgNoActionYet,
                FieldCode = 3,
            });

            return lstStatistics;
        }

        /// <summary>
        /// Lists the candidates behind one bucket of GetAcceptedAndRejectedStatistics. Unlike that
        /// method, a null, zero or negative job code here means every job.
        /// </summary>
        public List<RecruitJobCandidatesModel> GetCandidateAcceptedAndRejectedInJobs(Languages languageId,
                                                                                      int srchFieldCode,
                                                                                       Int32? srchRecruitJobCode)
        {
            var query = _context.Rec_ApplyForJob
                                .Where(p => p.IsSubmitted == true).AsQueryable();

            if (srchRecruitJobCode != null && srchRecruitJobCode > 0)
                query = query.Where(p => p.RecruitJobCode == srchRecruitJobCode).AsQueryable();

            // srchFieldCode is compared with the byte values of the enum and with the literals 3
            // and 4. A code that matches no branch leaves the status unfiltered, so every
            // submitted application for the job is returned.
            if (srchFieldCode == (byte)EvaluationStatus.Accepted)
                query = query.Where(p => p.EvaluationStatus == (byte)EvaluationStatus.Accepted);
            else if (srchFieldCode == (byte)EvaluationStatus.Rejected)
                query = query.Where(p => p.EvaluationStatus == (byte)EvaluationStatus.Rejected);
            else if (srchFieldCode == 3) // NotEval
                query = query.Where(p => p.EvaluationStatus == null && p.killerQuestion != (Byte)EvaluationStatus.Rejected);
            else if (srchFieldCode == 4) // killerQuestion
                query = query.Where(p => p.killerQuestion == (byte)EvaluationStatus.Rejected);

            // Both joins are inner joins. An application whose user has no ForeignerUsers row or
            // no Rec_RecruitEmployee row is dropped, and a user with several employee rows yields
            // one entry per row, so the list length can differ from the chart count. Navigation
            // properties read in the projection make EF join those tables in the same SQL
            // statement. A null TotalGrade or EvaluationStatus becomes 0, and ToList runs the
            // whole query once.
            var list = query.Join(_context.ForeignerUsers,
                                  jobApply => jobApply.ForeignerUserCode,
                                  user => user.ForeignerUserCode,
                                  (jobApply, user) => new { jobApply, user })

                            .Join(_context.Rec_RecruitEmployee,
                                  h => h.user.ForeignerUserCode,
                                  employee => employee.ForeignerUserCode,
                                  (h, employee) => new RecruitJobCandidatesModel
                                  {
                                      ApplyForJobCode = h.jobApply.ApplyForJobCode,
                                      RecruitJobCode = h.jobApply.RecruitJobCode,
                                      ForeignerUserCode = h.jobApply.ForeignerUserCode,
                                      SubmissionDate = h.jobApply.SubmissionDate,
                                      CandidateTotalGrade = h.jobApply.TotalGrade ?? 0,
                                      EvaluationStatus = h.jobApply.EvaluationStatus ?? 0,

                                      JobPositionName = languageId == Languages.Arabic ? h.jobApply.Rec_RecruitJob.Position.Arabic_Name : h.jobApply.Rec_RecruitJob.Position.Name,
                                      CandidateNmae = languageId == Languages.Arabic ? h.user.Arabic_Name : h.user.Name,
                                      GenderCode = employee.GenderCode,
                                      CountryName = languageId == Languages.Arabic ? employee.Country.Arabic_Name : employee.Country.Name,
                                      CityName = languageId == Languages.Arabic ? employee.City.Arabic_Name : employee.City.Name,
                                  })
                                  .ToList();

            return list;
        }

        /// <summary>
        /// Counts interview-stage records rather than applications, so one candidate can appear
        /// once for each stage and job. Each filter is dropped only when its argument is null.
        /// </summary>
        public List<RecDashboardModel> GetAcceptedAndRejectedInStageStatistics(Models.Base.Languages languageId,
                                                                               Int32? srchRecruitJobCode,
                                                                               Int32? personalInterviewStagesCode)
        {
            List<RecDashboardModel> lstStatistics = new List<RecDashboardModel>();

            var query = _context.Rec_JobApplyingStages
                                .Where(p => personalInterviewStagesCode == null || p.PersonalInterviewStageCode == personalInterviewStagesCode)
                                .Where(p => srchRecruitJobCode == null || p.RecruitJobCode == srchRecruitJobCode);

            // A TestResult of null and one of 0 both count as not evaluated. There is no
            // killer-question bucket here, so the total covers three counts, and records with any
            // other TestResult value are left out of it.
            Int32 Accepted = query.Count(p => p.TestResult == (byte)EvaluationStatus.Accepted);
            Int32 Rejected = query.Count(p => p.TestResult == (byte)EvaluationStatus.Rejected);
            Int32 NotEval = query.Count(p => p.TestResult == null
                                          || p.TestResult == 0);

            Int32 totalQuery = Accepted + Rejected + NotEval;

            lstStatistics.Add(new RecDashboardModel
            {
                count = Accepted,
                value = totalQuery > 0 ? Math.Round((double)((double)Accepted / (double)totalQuery), 2) : 0,
                color = "#008000",
                category = DashboardRes.MsgAcceptedInJobs,
                FieldCode = (Int32)EvaluationStatus.Accepted,
            });

            lstStatistics.Add(new RecDashboardModel
            {
                count = Rejected,
                value = totalQuery > 0 ? Math.Round((double)((double)Rejected / (double)totalQuery), 2) : 0,
                color = "#0000C4",
                category = DashboardRes.MsgRejectedInJobs,
                FieldCode = (Int32)EvaluationStatus.Rejected,
            });

            // FieldCode 3 must match the literal not-evaluated branch in
            // GetCandidateAcceptedAndRejectedInStage.
            lstStatistics.Add(new RecDashboardModel
            {
                count = NotEval,
                value = totalQuery > 0 ? Math.Round((double)((double)NotEval / (double)totalQuery), 2) : 0,
                color = "#D23C15",
                category = DashboardRes.MsgNoActionYet,
                FieldCode = 3,
            });

            return lstStatistics;
        }

        /// <summary>
        /// Lists the stage records behind one bucket of GetAcceptedAndRejectedInStageStatistics.
        /// Job and stage filters apply only to positive values. Only rows with SendInvetation false
        /// are read, a condition the statistics method does not use, so the chart count and the
        /// list size may differ.
        /// </summary>
        public List<CandidateApplyingStagesModel> GetCandidateAcceptedAndRejectedInStage(Models.Base.Languages languageId,
                                                                                         int srchFieldCode,
                                                                                          Int32? recruitJobCode,
                                                                                          Int32? personalInterviewStagesCode)
        {
            var query = _context.Rec_JobApplyingStages
                                .Where(p => p.SendInvetation == false).AsQueryable();

            if (recruitJobCode != null && recruitJobCode > 0)
                query = query.Where(p => p.RecruitJobCode == recruitJobCode).AsQueryable();

            if (personalInterviewStagesCode != null && personalInterviewStagesCode > 0)
                query = query.Where(p => p.PersonalInterviewStageCode == personalInterviewStagesCode).AsQueryable();

            // A srchFieldCode that matches none of the three branches keeps every test result,
            // including values that no chart bucket counts.
            if (srchFieldCode == (byte)EvaluationStatus.Accepted)
                query = query.Where(p => p.TestResult == (byte)EvaluationStatus.Accepted);
            else if (srchFieldCode == (byte)EvaluationStatus.Rejected)
                query = query.Where(p => p.TestResult == (byte)EvaluationStatus.Rejected);
            else if (srchFieldCode == 3) // NotEval
                query = query.Where(p => p.TestResult == null || p.TestResult == 0);

            // Same inner-join shape as the application list: stage records whose user lacks a
            // ForeignerUsers or Rec_RecruitEmployee row are dropped, and several employee rows
            // repeat a record. A null TestResult is projected as 0, a value the not-evaluated
            // bucket also accepts.
            var list = query.Join(_context.ForeignerUsers,
                                  stage => stage.ForeignerUserCode,
                                  user => user.ForeignerUserCode,
                                  (stage, user) => new { stage, user })

                            .Join(_context.Rec_RecruitEmployee,
                                  h => h.user.ForeignerUserCode,
                                  employee => employee.ForeignerUserCode,
                                  (h, employee) => new CandidateApplyingStagesModel
                                  {
                                      JobApplyingStageCode = h.stage.JobApplyingStageCode,
                                      RecruitJobCode = h.stage.RecruitJobCode,
                                      ForeignerUserCode = h.stage.ForeignerUserCode,
                                      PersonalInterviewStageCode = h.stage.PersonalInterviewStageCode,
                                      TestResult = h.stage.TestResult ?? (byte)0,

                                      JobPositionName = languageId == Languages.Arabic ? h.stage.Rec_RecruitJob.Position.Arabic_Name : h.stage.Rec_RecruitJob.Position.Name,
                                      CandidateNmae = languageId == Languages.Arabic ? h.user.Arabic_Name : h.user.Name,
                                      GenderCode = employee.GenderCode,
                                      CountryName = languageId == Languages.Arabic ? employee.Country.Arabic_Name : employee.Country.Name,
                                      CityName = languageId == Languages.Arabic ? employee.City.Arabic_Name : employee.City.Name,
                                      CandidateOpinion = h.stage.CandidateOpinion
                                  }).ToList();

            return list;
        }

        /// <summary>
        /// Counts only applications with PassedStages equal to 2, whether submitted or not. A null
        /// HaveOffers counts as no offer, so every row falls into exactly one of the two buckets
        /// and the total equals the row count; for example, 1 offer among 4 rows gives 0.25 and
        /// 0.75.
        /// </summary>
        public List<Models.Recruitment.RecDashboardModel> GetHaveOfferStatistics(Models.Base.Languages languageId,
                                                                                 Int32? srchRecruitJobCode)
        {
            List<RecDashboardModel> lstStatistics = new List<RecDashboardModel>();

            var query = _context.Rec_ApplyForJob
                                .Where(p => p.PassedStages == 2)
                                .Where(p => srchRecruitJobCode == null || p.RecruitJobCode == srchRecruitJobCode);

            Int32 HaveOffers = query.Count(p => p.HaveOffers == true);
            Int32 NotHaveOffers = query.Count(p => p.HaveOffers == null || p.HaveOffers == false);

            Int32 totalQuery = HaveOffers + NotHaveOffers;

            // FieldCodes 1 and 2 are literals read back by GetCandidateHvaeJobOffer, not enum
            // values.
            lstStatistics.Add(new RecDashboardModel
            {
                count = HaveOffers,
                value = totalQuery > 0 ? Math.Round((double)((double)HaveOffers / (double)totalQuery), 2) : 0,
                color = "#008000",
                category = DashboardRes.MsgHaveOffersInJobs,
                FieldCode = 1,
            });

            lstStatistics.Add(new RecDashboardModel
            {
                count = NotHaveOffers,
                value = totalQuery > 0 ? Math.Round((double)((double)NotHaveOffers / (double)totalQuery), 2) : 0,
                color = "#0000C4",
                category = DashboardRes.MsgNotHaveOffersInJobs,
                FieldCode = 2,
            });

            return lstStatistics;
        }

        /// <summary>
        /// GetCandidateHvaeJobOffer
        /// </summary>
        /// <param name="srchFieldCode"> Define the type of selected tab (Have Offer in job , Not have offer in job )</param>
        public List<RecruitJobCandidatesModel> GetCandidateHvaeJobOffer(Models.Base.Languages languageId,
                                                                        int srchFieldCode,
                                                                         Int32? srchRecruitJobCode)
        {
            // Uses the same PassedStages condition as GetHaveOfferStatistics, so the list matches
            // the chart. The job filter differs: here null, 0 or a negative code all mean every
            // job.
            var query = _context.Rec_ApplyForJob
                                .Where(p => p.PassedStages == 2).AsQueryable();

            if (srchRecruitJobCode != null && srchRecruitJobCode > 0)
                query = query.Where(p => p.RecruitJobCode == srchRecruitJobCode).AsQueryable();

            // Codes other than 1 and 2 skip this filter and return every application that meets
            // the stage condition.
            if (srchFieldCode == 1) // Have Offer in job
                query = query.Where(p => p.HaveOffers == true);
            else if (srchFieldCode == 2) // Not have offer in job
                query = query.Where(p => p.HaveOffers == null || p.HaveOffers == false);

            // Inner joins drop applications whose user has no ForeignerUsers or
            // Rec_RecruitEmployee row, and several employee rows per user repeat an application.
            // IsHired is copied without a default, unlike the grade and status fields in the other
            // application list.
            var list = query.Join(_context.ForeignerUsers,
                                  entity => entity.ForeignerUserCode,
                                  user => user.ForeignerUserCode,
                                  (entity, user) => new { entity, user })

                            .Join(_context.Rec_RecruitEmployee,
                                  h => h.user.ForeignerUserCode,
                                  employee => employee.ForeignerUserCode,
                                  (h, employee) => new RecruitJobCandidatesModel
                                  {
                                      ApplyForJobCode = h.entity.ApplyForJobCode,
                                      RecruitJobCode = h.entity.RecruitJobCode,
                                      ForeignerUserCode = h.entity.ForeignerUserCode,
                                      IsHired = h.entity.IsHired,
                                      JobPositionName = languageId == Languages.Arabic ? h.entity.Rec_RecruitJob.Position.Arabic_Name : h.entity.Rec_RecruitJob.Position.Name,
                                      CandidateNmae = languageId == Languages.Arabic ? h.user.Arabic_Name : h.user.Name,
                                      GenderCode = employee.GenderCode,
                                      CountryName = languageId == Languages.Arabic ? employee.Country.Arabic_Name : employee.Country.Name,
                                      CityName = languageId == Languages.Arabic ? employee.City.Arabic_Name : employee.City.Name,
                                  }).ToList();

            return list;
        }

        /// <summary>
        /// The base set is every application with HaveOffers true, without the PassedStages
        /// condition. IsHired true, false and null split it into three buckets that cover every
        /// row, so the total equals the row count. Example: 2 hired, 1 not hired and 2 with no
        /// decision gives 5, and the values 0.4, 0.2 and 0.4.
        /// </summary>
        public List<Models.Recruitment.RecDashboardModel> GetHiredStatistics(Models.Base.Languages languageId, 
                                                                             Int32? srchRecruitJobCode)
        {
            List<RecDashboardModel> lstStatistics = new List<RecDashboardModel>();

            var query = _context.Rec_ApplyForJob
                                .Where(p => p.HaveOffers == true)
                                .Where(p => srchRecruitJobCode == null || p.RecruitJobCode == srchRecruitJobCode);

            Int32 Hired = query.Count(p => p.IsHired == true);
            Int32 NotHired = query.Count(p => p.IsHired == false);
            Int32 NotEval = query.Count(p => p.IsHired == null);

            Int32 totalQuery = Hired + NotHired + NotEval;

            lstStatistics.Add(new RecDashboardModel
            {
                count = Hired,
                value = totalQuery > 0 ? Math.Round((double)((double)Hired / (double)totalQuery), 2) : 0,
                color = "#008000",
                category = DashboardRes.MsgHiredInJobs,
                FieldCode = 1,
            });

            lstStatistics.Add(new RecDashboardModel
            {
                count = NotHired,
                value = totalQuery > 0 ? Math.Round((double)((double)NotHired / (double)totalQuery), 2) : 0,
                color = "#0000C4",
                category = DashboardRes.MsgNotHiredInJobs,
                FieldCode = 2,
            });

            // FieldCode 3 here stands for a null IsHired, the same literal GetCandidatesHired
            // tests.
            lstStatistics.Add(new RecDashboardModel
            {
                count = NotEval,
                value = totalQuery > 0 ? Math.Round((double)((double)NotEval / (double)totalQuery), 2) : 0,
                color = "#D23C15",
                category = DashboardRes.MsgNoActionYet,
                FieldCode = 3,
            });

            return lstStatistics;
        }

        /// <summary>
        /// Also requires PassedStages equal to 2, which GetHiredStatistics does not. An offer with
        /// another PassedStages value is therefore counted in the chart but missing from this list.
        /// </summary>
        public List<RecruitJobCandidatesModel> GetCandidatesHired(Models.Base.Languages languageId,
                                                                  Int32 srchFieldCode,
                                                                  Int32? srchRecruitJobCode)
        {
            var query = _context.Rec_ApplyForJob
                                .Where(p => p.PassedStages == 2  && p.HaveOffers == true).AsQueryable();

            if (srchRecruitJobCode != null && srchRecruitJobCode > 0)
                query = query.Where(p => p.RecruitJobCode == srchRecruitJobCode).AsQueryable();

            // Codes outside 1 to 3 leave IsHired unfiltered and return every matching offer.
            if (srchFieldCode == 1) // Hired
                query = query.Where(p => p.IsHired == true);
            else if (srchFieldCode == 2) // Not Hired
                query = query.Where(p => p.IsHired == false);
            else if (srchFieldCode == 3) // NotEval
                query = query.Where(p => p.IsHired == null);

            // Same two inner joins as the other lists. The language switch picks Arabic_Name only
            // when languageId is Arabic, and Name for any other value.
            var list = query.Join(_context.ForeignerUsers,
                                  entity => entity.ForeignerUserCode,
                                  user => user.ForeignerUserCode,
                                  (entity, user) => new { entity,user})

                            .Join(_context.Rec_RecruitEmployee,
                                  h => h.user.ForeignerUserCode,
                                  employee => employee.ForeignerUserCode,
                                  (h, employee) => new RecruitJobCandidatesModel
                                  {
                                      ApplyForJobCode = h.entity.ApplyForJobCode,
                                      RecruitJobCode = h.entity.RecruitJobCode,
                                      ForeignerUserCode = h.entity.ForeignerUserCode,
                                      IsHired = h.entity.IsHired,

                                      JobPositionName = languageId == Languages.Arabic ? h.entity.Rec_RecruitJob.Position.Arabic_Name : h.entity.Rec_RecruitJob.Position.Name,
                                      CandidateNmae = languageId == Languages.Arabic ? h.user.Arabic_Name : h.user.Name,
                                      GenderCode = employee.GenderCode,
                                      CountryName = languageId == Languages.Arabic ? employee.Country.Arabic_Name : employee.Country.Name,
                                      CityName = languageId == Languages.Arabic ? employee.City.Arabic_Name : employee.City.Name,
                                  }).ToList();

            return list;
        }
        #endregion
    }
}
