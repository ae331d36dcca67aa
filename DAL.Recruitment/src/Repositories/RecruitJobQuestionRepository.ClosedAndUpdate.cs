/*
 * Reads and rewrites the answers attached to a recruitment job question through the shared Entity
 * Framework context. GetRecruitJobClosedQuestion filters by both the job question code and the
 * template code, then projects the template fields, position list and first closed answer into a
 * ClosedQuestionTemplateModel. UpdateQuestionAnswer loads the job question with all six answer
 * collections and copies its scalar settings. It then replaces only the answer set matching the
 * question type, deleting the loaded rows and adding rows mapped from the model. The method stages
 * these changes on the context and does not call SaveChanges itself.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// This class represents the Recruitment Job Question repository
    /// to manage their big Insert and update operations
    /// </summary>
    public partial class RecruitJobQuestionRepository : IRecruitJobQuestionRepository
    {
        #region Get
        /// <summary>
        /// لارجاع نموذج طلب توظيف من الأسئلة المغلقة
        /// </summary>
        /// <param name="recruitJobQuestionCode"></param>
        /// <param name="questionTemplateCode"></param>
        /// <param name="languageId"></param>
        /// <returns></returns>
        public ClosedQuestionTemplateModel GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode,
            Languages languageId)
        {
            // Both filters must match, so a job question linked to a different template yields no
            // row.
            var itemsQuery = _context.Rec_RecruitJobQuestion
                .Include(x => x.Rec_RecruitClosedAnswer)
                .Include(x => x.Rec_QuestionTemplate)
                .Include(x => x.Rec_QuestionTemplate.Rec_QuestionTemplatePositions)
                .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode)
                .Where(p => p.QuestionTemplateCode == questionTemplateCode);
            // AnswerValue comes from the first closed answer row only. With no closed answers it
            // takes the default of its type, and any further answers are ignored.
            var item = itemsQuery.Select(p => new ClosedQuestionTemplateModel
            {
                QuestionTemplateCode = p.QuestionTemplateCode,
                QuestionDescription = p.Rec_QuestionTemplate.QuestionDescription,
                QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                QuestionKind = p.QuestionKind.Value,
                QuestionGrade = p.QuestionGrade,
                IsMandatoryQuestion = p.IsMandatoryQuestion,
                AnswerValue = p.Rec_RecruitClosedAnswer.FirstOrDefault().AnswerValue,
                IsDefaultForNewJob = p.Rec_QuestionTemplate.IsDefaultForNewJob,
                IsActive = p.Rec_QuestionTemplate.IsActive,
                Rec_QuestionTemplatePositions = p.Rec_QuestionTemplate.Rec_QuestionTemplatePositions.Select(s =>
                    new QuestionTemplatePositionsModel
                    {
                        QuestionTemplateCode = s.QuestionTemplateCode,
                        PositionCode = s.PositionCode
                    }).ToList()
            });

            // Returns null when nothing matches. It throws InvalidOperationException if the two
            // codes match more than one row.
            return item.SingleOrDefault();
        }
        #endregion

        #region Update QuestionAnswer

        /// <summary>
        /// تحديث إجابات سؤال في طلب التوظيف
        /// </summary>
        /// <param name="model"></param>
        public void UpdateQuestionAnswer(RecruitJobQuestionModel model)
        {
            // Every answer collection is loaded whatever the question type, so the branch below
            // has the existing rows in memory to pass to RemoveRange.
            var jobQuestion = _context.Rec_RecruitJobQuestion
                .Include(x => x.Rec_RecruitClosedAnswer)
                .Include(x => x.Rec_RecruitDateRangeAnswer)
                .Include(x => x.Rec_RecruitNumRangeAnswer)
                .Include(x => x.Rec_RecruitMultiChoiceAnswer)
                .Include(x => x.Rec_RecruitRatingAnswer)
                .Include(x => x.Rec_RecruitRankingAnswer)
                .FirstOrDefault(p => p.RecruitJobQuestionCode == model.RecruitJobQuestionCode);

            // If no job question has this code, jobQuestion is null and this assignment throws a
            // NullReferenceException before anything is staged.
            jobQuestion.QuestionGrade = model.QuestionGrade;
            jobQuestion.QuestionKind = model.QuestionKind;
            jobQuestion.IsAnswerChanged = model.IsAnswerChanged;
            jobQuestion.IsMandatoryQuestion = model.IsMandatoryQuestion;

            _context.Rec_RecruitJobQuestion.Attach(jobQuestion);

            // Only the branch for model.QuestionTypeCode runs, and other answer collections stay
            // untouched. For a code matching no branch, only the four scalar fields above change.
            if (model.QuestionTypeCode == (int)QuestionTypes.ClosedQuestionType)
            {
                // The answers are replaced, not merged. Old rows are deleted and the mapped list
                // is inserted, so an empty model list leaves the question with no closed answers.
                // For example, two stored answers plus one in the model gives two deletes and one
                // insert.
                _context.Rec_RecruitClosedAnswer.RemoveRange(jobQuestion.Rec_RecruitClosedAnswer);

                var closedAnswer = Mapper.Map<List<RecruitClosedAnswerModel>, IEnumerable<Rec_RecruitClosedAnswer>>(model.Rec_RecruitClosedAnswer);
                _context.Rec_RecruitClosedAnswer.AddRange(closedAnswer);
            }
            else if (model.QuestionTypeCode == (int)QuestionTypes.NumericQuestionType)
            {
                // Numeric questions use the same delete-then-insert step on their range answers.
                _context.Rec_RecruitNumRangeAnswer.RemoveRange(jobQuestion.Rec_RecruitNumRangeAnswer);

                var numRangeAnswer =
                    Mapper.Map<List<RecruitNumRangeAnswerModel>, IEnumerable<Rec_RecruitNumRangeAnswer>>(model.Rec_RecruitNumRangeAnswer);
                _context.Rec_RecruitNumRangeAnswer.AddRange(numRangeAnswer);
            }
            else if (model.QuestionTypeCode == (int)QuestionTypes.DateQuestionType)
            {
                // Date questions replace their date-range answer rows the same way.
                _context.Rec_RecruitDateRangeAnswer.RemoveRange(jobQuestion.Rec_RecruitDateRangeAnswer);

                var dateRangeAnswer =
                    Mapper.Map<List<RecruitDateRangeAnswerModel>, IEnumerable<Rec_RecruitDateRangeAnswer>>(model.Rec_RecruitDateRangeAnswer);
                _context.Rec_RecruitDateRangeAnswer.AddRange(dateRangeAnswer);
            }
            else if (model.QuestionTypeCode == (int)QuestionTypes.MultiChoiceQuestionType)
            {
                // Every stored choice row is removed before the model's choices are added, so a
                // choice missing from the model is dropped.
                _context.Rec_RecruitMultiChoiceAnswer.RemoveRange(jobQuestion.Rec_RecruitMultiChoiceAnswer);

                var multiChoiceAnswer =
                    Mapper.Map<List<RecruitMultiChoiceAnswerModel>, IEnumerable<Rec_RecruitMultiChoiceAnswer>>(model.Rec_RecruitMultiChoiceAnswer);
                _context.Rec_RecruitMultiChoiceAnswer.AddRange(multiChoiceAnswer);
            }
            else if (model.QuestionTypeCode == (int)QuestionTypes.RatingQuestionType)
            {
                // Rating answers are swapped wholesale from the model list.
                _context.Rec_RecruitRatingAnswer.RemoveRange(jobQuestion.Rec_RecruitRatingAnswer);

                var ratingAnswer = Mapper.Map<List<RecruitRatingAnswerModel>, IEnumerable<Rec_RecruitRatingAnswer>>(model.Rec_RecruitRatingAnswer);
                _context.Rec_RecruitRatingAnswer.AddRange(ratingAnswer);
            }
            else if (model.QuestionTypeCode == (int)QuestionTypeEnum.RankingType)
            {
                // This branch checks the code against QuestionTypeEnum.RankingType, while every
                // other branch uses QuestionTypes.
                _context.Rec_RecruitRankingAnswer.RemoveRange(jobQuestion.Rec_RecruitRankingAnswer);

                var rankingAnswer = Mapper.Map<List<RecruitRankingAnswerModel>, IEnumerable<Rec_RecruitRankingAnswer>>(model.Rec_RecruitRankingAnswer);
                _context.Rec_RecruitRankingAnswer.AddRange(rankingAnswer);
            }
            // Makes the context compare tracked entities with their snapshots, so the edited
            // scalar fields are marked modified before a later save.
            _context.ChangeTracker.DetectChanges();
        }
        #endregion

    }
}
