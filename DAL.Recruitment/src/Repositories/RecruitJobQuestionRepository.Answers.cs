using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// The members of the job question contract that none of the other parts holds: the generic
    /// repository operations and the number range, date range and rating getters, written after
    /// the closed and multi choice getters.
    /// </summary>
    public partial class RecruitJobQuestionRepository
    {
        public IEnumerable<RecruitJobQuestionModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_RecruitJobQuestion>, IEnumerable<RecruitJobQuestionModel>>(_context.Rec_RecruitJobQuestion.ToList());
        }

        public PagingResult<RecruitJobQuestionModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_RecruitJobQuestion>, PagingResult<RecruitJobQuestionModel>>(_context.Rec_RecruitJobQuestion.ToPagingResult(pagingRequest));
        }

        public void Add(RecruitJobQuestionModel entityModel)
        {
            _context.Rec_RecruitJobQuestion.Add(Mapper.Map<RecruitJobQuestionModel, Rec_RecruitJobQuestion>(entityModel));
        }

        public void Edit(RecruitJobQuestionModel entityModel)
        {
            var entity = _context.Rec_RecruitJobQuestion.Single(p => p.RecruitJobQuestionCode == entityModel.RecruitJobQuestionCode);
            _context.Entry(entity).CurrentValues.SetValues(entityModel);
        }

        public void RemoveRange(IEnumerable<RecruitJobQuestionModel> entitiesModels)
        {
            foreach (var entityModel in entitiesModels.ToList())
            {
                Remove(entityModel.RecruitJobQuestionCode);
            }
        }

        public NumRangeQuestionTemplateModel GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _context.Rec_RecruitJobQuestion
                .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
                .Where(p => p.QuestionTemplateCode == questionTemplateCode)
                .Select(p => new NumRangeQuestionTemplateModel
                {
                    QuestionTemplateCode = p.QuestionTemplateCode,
                    QuestionDescription = p.Rec_QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                    QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                    QuestionKind = p.QuestionKind.Value,
                    QuestionGrade = p.QuestionGrade,
                    IsMandatoryQuestion = p.IsMandatoryQuestion,
                    NumRangeAnswerCode = p.Rec_RecruitNumRangeAnswer.Select(a => a.RecruitNumRangeAnswerCode).FirstOrDefault(),
                    FromNumber = p.Rec_RecruitNumRangeAnswer.Select(a => a.FromNumber).FirstOrDefault(),
                    ToNumber = p.Rec_RecruitNumRangeAnswer.Select(a => a.ToNumber).FirstOrDefault(),
                    IsDefaultForNewJob = p.Rec_QuestionTemplate.IsDefaultForNewJob,
                    IsActive = p.Rec_QuestionTemplate.IsActive,
                    Rec_QuestionTemplatePositions = p.Rec_QuestionTemplate.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel
                    {
                        QuestionTemplateCode = s.QuestionTemplateCode,
                        PositionCode = s.PositionCode
                    }).ToList()
                }).SingleOrDefault();
        }

        public DateRangeQuestionTemplateModel GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _context.Rec_RecruitJobQuestion
                .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
                .Where(p => p.QuestionTemplateCode == questionTemplateCode)
                .Select(p => new DateRangeQuestionTemplateModel
                {
                    QuestionTemplateCode = p.QuestionTemplateCode,
                    QuestionDescription = p.Rec_QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                    QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                    QuestionKind = p.QuestionKind.Value,
                    QuestionGrade = p.QuestionGrade,
                    IsMandatoryQuestion = p.IsMandatoryQuestion,
                    DateRangeAnswerCode = p.Rec_RecruitDateRangeAnswer.Select(a => a.RecruitDateRangeAnswerCode).FirstOrDefault(),
                    FromDate = p.Rec_RecruitDateRangeAnswer.Select(a => a.FromDate).FirstOrDefault(),
                    ToDate = p.Rec_RecruitDateRangeAnswer.Select(a => a.ToDate).FirstOrDefault(),
                    IsDefaultForNewJob = p.Rec_QuestionTemplate.IsDefaultForNewJob,
                    IsActive = p.Rec_QuestionTemplate.IsActive,
                    Rec_QuestionTemplatePositions = p.Rec_QuestionTemplate.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel
                    {
                        QuestionTemplateCode = s.QuestionTemplateCode,
                        PositionCode = s.PositionCode
                    }).ToList()
                }).SingleOrDefault();
        }

        /// <summary>
        /// The chosen rating is the job question's own; the scale is read from the shared template,
        /// as GetQuestionTemplate reads it.
        /// </summary>
        public RatingQuestionTemplateModel GeRatingQuestionTemplate(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _context.Rec_RecruitJobQuestion
                .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
                .Where(p => p.QuestionTemplateCode == questionTemplateCode)
                .Select(p => new RatingQuestionTemplateModel
                {
                    QuestionTemplateCode = p.QuestionTemplateCode,
                    QuestionDescription = p.Rec_QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                    QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                    QuestionKind = p.QuestionKind.Value,
                    QuestionGrade = p.QuestionGrade,
                    IsMandatoryQuestion = p.IsMandatoryQuestion,
                    RatingAnswerCode = p.Rec_RecruitRatingAnswer.Select(a => a.RecruitRatingAnswerCode).FirstOrDefault(),
                    RatingNumber = p.Rec_RecruitRatingAnswer.Select(a => a.RatingNumber).FirstOrDefault(),
                    RatingSymbolIcon = p.Rec_RecruitRatingAnswer.Select(a => a.RatingSymbolIcon).FirstOrDefault(),
                    IsDefaultForNewJob = p.Rec_QuestionTemplate.IsDefaultForNewJob,
                    IsActive = p.Rec_QuestionTemplate.IsActive,
                    RatingAnswers = p.Rec_QuestionTemplate.Rec_RatingAnswer.Select(a => new RatingAnswerModel
                    {
                        RatingAnswerCode = a.RatingAnswerCode,
                        QuestionTemplateCode = a.QuestionTemplateCode,
                        RatingNumber = a.RatingNumber,
                        RatingSymbolIcon = a.RatingSymbolIcon
                    }).ToList()
                }).SingleOrDefault();
        }
    }
}
