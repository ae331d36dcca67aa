/*
 * Stores candidates' answers to job questions and checks submitted answers against the expected
 * ones. Each Is...AnswerCorrect method first finds the job's question row for the given job and
 * question template. If that row's IsAnswerChanged flag is set, it checks the job-specific answer
 * tables keyed by RecruitJobQuestionCode; otherwise it checks the template's default tables keyed
 * by QuestionTemplateCode. Add, Edit, AddRange and Remove only change entities tracked by the
 * shared context and never call SaveChanges, so the caller must save. Reads map entities to
 * JobQuestionAnswerModel through AutoMapper's static Mapper, and the two killer-question methods
 * summarise a candidate's killer answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Models.Base;
using Models.Common;
using Models.Recruitment;
using DAL.Recruitment;
using System.Data.Entity;
using AutoMapper;
using DALTATOArchitectureBase.Paging;

namespace DAL.Recruitment.Repositories
{
    public partial class JobQuestionAnswerRepository : IJobQuestionAnswerRepository
    {
        #region Constructor
        /// <summary>
        /// Injected context that every method reads from and writes to; the repository never
        /// disposes it.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public JobQuestionAnswerRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        #endregion

        public void Add(JobQuestionAnswerModel entityModel)
        {
            // The mapped entity is only tracked as Added and reaches the database when the context
            // is saved.
            var entity = Mapper.Map<JobQuestionAnswerModel, Rec_RecruitJobAnswer>(entityModel);
            _context.Rec_RecruitJobAnswer.Add(entity);
        }

        public void Edit(JobQuestionAnswerModel entityModel)
        {
            // Single throws InvalidOperationException when no row, or more than one row, has this
            // answer code.
            var existingEntity = _context.Rec_RecruitJobAnswer.Single(
            p => p.RecruitJobAnswerCode == entityModel.RecruitJobAnswerCode);

            // SetValues copies model properties whose names match entity properties onto the
            // tracked entity and marks the changed ones modified; entity properties the model
            // lacks keep their values.
            _context.Entry(existingEntity).CurrentValues.SetValues(entityModel);
        }

        public bool IsMultiChoiceAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode)
        {
            var recruitJobQuestion = _context.Rec_RecruitJobQuestion
                .FirstOrDefault(x => x.RecruitJobCode == recruitJobCode && x.QuestionTemplateCode == questionTemplateCode);

            // IsAnswerChanged chooses between the answers overridden for this job and the
            // template's default answers.
            if (recruitJobQuestion.IsAnswerChanged)
            {
                // Both filters must match, so an option code that belongs to another question
                // never counts as correct, even if it is marked IsTrue.
                return _context.Rec_RecruitMultiChoiceAnswer.Any(p => p.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode 
                     && p.RecruitMultiChoiceAnswerCode == questionAnswer 
                     && p.IsTrue);
            }
            else
            {
                return _context.Rec_MultiChoiceAnswer.Any(p => p.QuestionTemplateCode == questionTemplateCode 
                    && p.MultiChoiceAnswerCode == questionAnswer
                    && p.IsTrue);
            }
        }

        public bool IsClosedAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode)
        {
            var recruitJobQuestion = _context.Rec_RecruitJobQuestion
                .FirstOrDefault(x => x.RecruitJobCode == recruitJobCode && x.QuestionTemplateCode == questionTemplateCode);

            if (recruitJobQuestion.IsAnswerChanged)
            {
                // A closed answer is correct when any stored closed answer for the question has
                // the same AnswerValue.
                return _context.Rec_RecruitClosedAnswer.Any(p => p.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode
                    && p.AnswerValue == questionAnswer);
            }
            else
            {
                return _context.Rec_ClosedAnswer.Any(p => p.QuestionTemplateCode == questionTemplateCode
                    && p.AnswerValue == questionAnswer);
            }
        }

        public bool IsNumRangeAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode)
        {
            var recruitJobQuestion = _context.Rec_RecruitJobQuestion
                .FirstOrDefault(x => x.RecruitJobCode == recruitJobCode && x.QuestionTemplateCode == questionTemplateCode);

            if (recruitJobQuestion.IsAnswerChanged)
            {
                // Bounds are inclusive, and any one matching range is enough: with FromNumber 18
                // and ToNumber 30, answers 18 and 30 pass and 31 fails.
                return _context.Rec_RecruitNumRangeAnswer.Any(p => p.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode &&
                    (questionAnswer >= p.FromNumber && questionAnswer <= p.ToNumber));
            }
            else
            {
                return _context.Rec_NumRangeAnswer.Any(p => p.QuestionTemplateCode == questionTemplateCode &&
                   (questionAnswer >= p.FromNumber && questionAnswer <= p.ToNumber));
            }
        }

        public bool IsDateRangeAnswerCorrect(int questionTemplateCode, DateTime questionAnswer, int recruitJobCode)
        {
            var recruitJobQuestion = _context.Rec_RecruitJobQuestion
                .FirstOrDefault(x => x.RecruitJobCode == recruitJobCode && x.QuestionTemplateCode == questionTemplateCode);

            if (recruitJobQuestion.IsAnswerChanged)
            {
                // The comparison includes the time of day: if ToDate is midnight, an answer at
                // 12:00 on that same day is outside the range.
                return _context.Rec_RecruitDateRangeAnswer.Any(p => p.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode &&
                    (questionAnswer >= p.FromDate && questionAnswer <= p.ToDate));
            }
            else
            {
                return _context.Rec_DateRangeAnswer.Any(p => p.QuestionTemplateCode == questionTemplateCode &&
                    (questionAnswer >= p.FromDate && questionAnswer <= p.ToDate));
            }
        }

        public bool IsRatingAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode)
        {
            var recruitJobQuestion = _context.Rec_RecruitJobQuestion
                .FirstOrDefault(x => x.RecruitJobCode == recruitJobCode && x.QuestionTemplateCode == questionTemplateCode);

            if (recruitJobQuestion.IsAnswerChanged)
            {
                // A rating is correct only when it equals a stored RatingNumber exactly.
                return _context.Rec_RecruitRatingAnswer.Any(p => p.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode
                    && p.RatingNumber == questionAnswer);
            }
            else
            {
                return _context.Rec_RatingAnswer.Any(p => p.QuestionTemplateCode == questionTemplateCode
                    && p.RatingNumber == questionAnswer);
            }
        }

        public bool IsRankingAnswerCorrect(int questionTemplateCode, List<int> questionAnswers, int recruitJobCode)
        {
            var recruitJobQuestion = _context.Rec_RecruitJobQuestion
                .FirstOrDefault(x => x.RecruitJobCode == recruitJobCode && x.QuestionTemplateCode == questionTemplateCode);

            // A job with no question row for this template is treated as an incorrect ranking.
            if (recruitJobQuestion == null)
            {
                return false;
            }

            List<int> diplayedQuestionIDz;

            if (recruitJobQuestion.IsAnswerChanged)
            {
                // The expected order is the list of answer codes sorted ascending by
                // RankingAnswerCorrect.
                diplayedQuestionIDz = _context.Rec_RecruitRankingAnswer
                    .Where(p => p.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode)
                    .OrderBy(p => p.RankingAnswerCorrect)
                    .Select(p => p.RecruitRankingAnswerCode).ToList();
            }
            else
            {
                diplayedQuestionIDz = _context.Rec_RankingAnswer
                     .Where(p => p.QuestionTemplateCode == questionTemplateCode)
                     .OrderBy(p => p.RankingAnswerCorrect)
                     .Select(p => p.RankingAnswerCode).ToList();
            }

            // Submitting a different number of items fails at once, before any positions are
            // compared.
            if (diplayedQuestionIDz.Count != questionAnswers.Count())
            {
                return false;
            }

            // Items are compared position by position: expected [7,3,9] against submitted [7,9,3]
            // fails at index 1.
            for (int i = 0; i < diplayedQuestionIDz.Count; i++)
            {
                if (diplayedQuestionIDz[i] != questionAnswers[i])
                    return false;
            }

            return true;
        }

        public JobQuestionAnswerModel GetRecruitJobAnswer(int foreignerUserCode, int questionTemplateCode, int recruitJobCode)
        {
            return Mapper.Map<Rec_RecruitJobAnswer, JobQuestionAnswerModel>(_context.Rec_RecruitJobAnswer
                .FirstOrDefault(p => p.ForeignerUserCode == foreignerUserCode && p.QuestionTemplateCode == questionTemplateCode && p.RecruitJobCode == recruitJobCode));
        }

        public List<JobQuestionAnswerModel> GetLstRecruitJobAnswer(int foreignerUserCode, int recruitJobCode)
        {
            return Mapper.Map<List<Rec_RecruitJobAnswer>, List<JobQuestionAnswerModel>>(_context.Rec_RecruitJobAnswer
                .Where(p => p.ForeignerUserCode == foreignerUserCode && p.RecruitJobCode == recruitJobCode).ToList());
        }

        public List<JobQuestionAnswerModel> GetRecruitJobAnswersForUser(int recruitJobCode, int userCode)
        {
            // The projection runs in SQL and fills only AnswerGrade and IsTrue; all other model
            // properties keep their defaults. The parameter order is job then user, the reverse of
            // GetLstRecruitJobAnswer.
            return _context.Rec_RecruitJobAnswer
                .Where(p => p.ForeignerUserCode == userCode && p.RecruitJobCode == recruitJobCode)
                .Select(p => new JobQuestionAnswerModel
                {
                    AnswerGrade = p.AnswerGrade,
                    IsTrue = p.IsTrue,
                }).ToList(); 
        }

        public bool IsKillerQuestionAnswerCorrect(int recruitJobCode, int foreignerUserCode)
        {
            // These template codes feed the Contains in the next query, which becomes a SQL IN
            // list.
            var questionTemplateCodes = _context.Rec_RecruitJobQuestion
                .Where(p => p.RecruitJobCode == recruitJobCode)
                .Select(p => p.QuestionTemplateCode).ToList();

            // FirstOrDefault on int yields 0 when the job has no killer question, which is why the
            // check below is > 0. Without an OrderBy, which killer template is picked when there
            // are several is not defined.
            var killerTemplateCode = _context.Rec_QuestionTemplate
                .Where(p => questionTemplateCodes.Contains(p.QuestionTemplateCode) && p.QuestionKind == (int)EnumQuestionKind.KillerQuestion)
                .Select(p => p.QuestionTemplateCode).FirstOrDefault();

            if (killerTemplateCode > 0)
            {
                // IsTrue.Value becomes a plain column test in SQL, so answers whose IsTrue is null
                // do not count as correct.
                return _context.Rec_RecruitJobAnswer.Any(k => k.QuestionTemplateCode == killerTemplateCode && k.IsTrue.Value && k.ForeignerUserCode == foreignerUserCode && k.RecruitJobCode == recruitJobCode);
            }

            // A job with no killer question never blocks the candidate.
            return true;
        }

        public byte KillerAnswerStatus(int recruitJobCode, int foreignerUserCode)
        {
            // This collects killer templates answered by anyone for this job, not just this user;
            // duplicates are harmless to the Contains below.
            List<int> killerQuestionsIDz = _context.Rec_RecruitJobAnswer
                .Where(p => p.RecruitJobCode == recruitJobCode && p.Rec_QuestionTemplate.QuestionKind == (int)EnumQuestionKind.KillerQuestion)
                .Select(p => p.QuestionTemplateCode).ToList();

            if (killerQuestionsIDz.Any())
            {
                // The status is Failed only if this user has a killer answer explicitly false. A
                // user who answered no killer question, or whose IsTrue is null, is Passed.
                return _context.Rec_RecruitJobAnswer.Any(k => killerQuestionsIDz.Contains(k.QuestionTemplateCode) && k.IsTrue == false &&
                k.ForeignerUserCode == foreignerUserCode && k.RecruitJobCode == recruitJobCode) ? (byte)EnumMatchingStatus.Failed : (byte)EnumMatchingStatus.Passed;
            }
            // NoKiller means nobody has answered a killer question for this job yet.
            return (byte)EnumMatchingStatus.NoKiller;
        }

        public JobQuestionAnswerModel GetById(int id, Languages languageId)
        {
            // Find checks entities already tracked by the context before querying by primary key.
            return Mapper.Map<Rec_RecruitJobAnswer, JobQuestionAnswerModel>(_context.Rec_RecruitJobAnswer.Find(id));
        }

        public IEnumerable<JobQuestionAnswerModel> GetAll(Languages languageId)
        {
            // Loads the entire answer table into memory before mapping.
            return Mapper.Map<IEnumerable<Rec_RecruitJobAnswer>, IEnumerable<JobQuestionAnswerModel>>(_context.Rec_RecruitJobAnswer.ToList());
        }

        public PagingResult<JobQuestionAnswerModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_RecruitJobAnswer>, PagingResult<JobQuestionAnswerModel>>(_context.Rec_RecruitJobAnswer.ToPagingResult(pagingRequest));
        }

        public void AddRange(IEnumerable<JobQuestionAnswerModel> entitiesModels)
        {
            // Every mapped entity is tracked as Added in one call and persisted on the next save.
            _context.Rec_RecruitJobAnswer.AddRange(Mapper.Map<IEnumerable<JobQuestionAnswerModel>, IEnumerable<Rec_RecruitJobAnswer>>(entitiesModels));
        }

        public void Remove(int id)
        {
            // Find returns null for an unknown id, and Remove then throws ArgumentNullException.
            _context.Rec_RecruitJobAnswer.Remove(_context.Rec_RecruitJobAnswer.Find(id));
        }
    }
}
