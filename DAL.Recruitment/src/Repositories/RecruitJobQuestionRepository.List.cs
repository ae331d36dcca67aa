/*
 * Lists the questions attached to one recruitment job and marks each one with whether any answers
 * exist for it. GetLstRecruitJobQuestion builds the list in a single projected query over
 * _context. It then calls CheckRecruitJobAnswerExist once per question. That method chooses which
 * answer table to search from the question's type code.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using Models.Base;
using Models.Common;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public partial class RecruitJobQuestionRepository : IRecruitJobQuestionRepository
    {
        /// <summary>
        /// Returns an empty list when the job has no questions; the language only changes which
        /// text fills QuestionDescription and QuestionTypeName.
        /// </summary>
        public List<RecruitJobQuestionModel> GetLstRecruitJobQuestion(Languages languageId, int recruitJobCode)
        {
            // Description and type name come from the Arabic columns when languageId is Arabic and
            // from the default columns otherwise. QuestionDescription_Arabic is always filled. The
            // type name is a correlated subquery, so it is null when no Rec_QuestionType row
            // matches.
            var entityList = _context.Rec_RecruitJobQuestion.Where(p => p.RecruitJobCode == recruitJobCode).Select(p =>
                new RecruitJobQuestionModel
                {
                    RecruitJobQuestionCode = p.RecruitJobQuestionCode,
                    QuestionTemplateCode = p.QuestionTemplateCode,
                    QuestionDescription =
                        (languageId == Languages.Arabic)
                            ? p.Rec_QuestionTemplate.QuestionDescription_Arabic
                            : p.Rec_QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                    QuestionKind = p.Rec_QuestionTemplate.QuestionKind,
                    QuestionGrade = p.QuestionGrade,
                    QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                    IsMandatoryQuestion = p.IsMandatoryQuestion,
                    QuestionTypeName = (languageId == Languages.Arabic)
                        ? _context.Rec_QuestionType.Where(
                            s => s.QuestionTypeCode == p.Rec_QuestionTemplate.QuestionTypeCode)
                            .Select(s => s.Arabic_Name)
                            .FirstOrDefault()
                        : _context.Rec_QuestionType.Where(
                            s => s.QuestionTypeCode == p.Rec_QuestionTemplate.QuestionTypeCode)
                            .Select(s => s.Name)
                            .FirstOrDefault(),
                }).ToList();

            // This runs after ToList, so each question adds its own database query. For example,
            // ten questions mean ten extra Any calls.
            entityList.ForEach(x => x.IsQuestionHasAnswer = CheckRecruitJobAnswerExist(x.QuestionTypeCode, x.RecruitJobQuestionCode));

            return entityList;
        }

        /// <summary>
        /// Returns true when at least one answer row in the table for the given type references
        /// recruitJobQuestionCode.
        /// </summary>
        public bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode)
        {
            bool isAnswerExist = false;

            // The int is cast straight to the enum, so any number is accepted here. Codes that
            // match no case fall through to default.
            switch ((QuestionTypes)questionTypeCode)
            {
                case QuestionTypes.ClosedQuestionType:
                    isAnswerExist = _context.Rec_RecruitClosedAnswer.Any(x =>
                        x.RecruitJobQuestionCode == recruitJobQuestionCode);
                    break;
                case QuestionTypes.NumericQuestionType:
                    isAnswerExist = _context.Rec_RecruitNumRangeAnswer.Any(x =>
                        x.RecruitJobQuestionCode == recruitJobQuestionCode);
                    break;
                case QuestionTypes.DateQuestionType:
                    isAnswerExist = _context.Rec_RecruitDateRangeAnswer.Any(x =>
                        x.RecruitJobQuestionCode == recruitJobQuestionCode);
                    break;
                case QuestionTypes.MultiChoiceQuestionType:
                    isAnswerExist = _context.Rec_RecruitMultiChoiceAnswer.Any(x =>
                        x.RecruitJobQuestionCode == recruitJobQuestionCode);
                    break;
                case QuestionTypes.RatingQuestionType:
                    isAnswerExist = _context.Rec_RecruitRatingAnswer.Any(x =>
                        x.RecruitJobQuestionCode == recruitJobQuestionCode);
                    break;
                // This label is a QuestionTypeEnum value cast to QuestionTypes. It matches
                // whichever QuestionTypes value shares the same underlying number.
                case (QuestionTypes)QuestionTypeEnum.RankingType:
                    isAnswerExist = _context.Rec_RecruitRankingAnswer.Any(x =>
                        x.RecruitJobQuestionCode == recruitJobQuestionCode);
                    break;
                // Type codes outside the six known kinds report no answers instead of failing.
                default:
                    isAnswerExist = false;
                    break;
            }
            // Stays false unless the selected table holds a matching row.
            return isAnswerExist;
        }
    }
}
