/*
 * Reads one multiple-choice question attached to a recruitment job and shapes it into a template
 * model that carries its answer options and the positions linked to its question template. The
 * query filters job questions by both codes and projects each match into the model. Values that
 * describe the question itself come from the linked template. Grade, kind and mandatory flag come
 * from the job question row.
 */
using System.Data.Entity;
using System.Linq;
using DALTATOWeb.Helper;
using Models.Base;
using Models.Recruitment;
using DAL.Recruitment;

namespace DAL.Recruitment.Repositories
    {
    public partial class RecruitJobQuestionRepository : IRecruitJobQuestionRepository, IRecruitmentRepository<RecruitJobQuestionModel>, IRecruitmentRepository<RecruitJobQuestionModel, int>
        {
        /// <summary>
        /// Gives null when no row matches both codes, and throws when more than one row does,
        /// because the query ends with SingleOrDefault.
        /// </summary>
        public MultiChoiceQuestionTemplateModel GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
            {
            // Each answer keeps its two descriptions and its IsTrue flag, and each position keeps
            // only its codes. The enum QuestionKind is cast to int for the model.
            return _context.Rec_RecruitJobQuestion.Include(x => x.Rec_RecruitMultiChoiceAnswer)
                 .Include(x => x.Rec_QuestionTemplate)
                .Include(x => x.Rec_QuestionTemplate.Rec_QuestionTemplatePositions)
                .Where(p => p.RecruitJobQuestionCode == recruitJobQuestionCode).
                 
                 Where(p => p.QuestionTemplateCode == questionTemplateCode)
                .Select(p => new MultiChoiceQuestionTemplateModel()
                {

                    QuestionTemplateCode = p.QuestionTemplateCode,
                    QuestionDescription = p.Rec_QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                    QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                    QuestionKind = (int)p.QuestionKind,
                    QuestionGrade = p.QuestionGrade,
                    IsMandatoryQuestion = p.IsMandatoryQuestion,
                    MultiChoiceAnswers = p.Rec_RecruitMultiChoiceAnswer.Select(s => new MultiChoiceAnswerModel
                    {
                        AnswerDescription = s.AnswerDescription,
                        AnswerDescription_Arabic = s.AnswerDescription_Arabic,
                        IsTrue = s.IsTrue,
                    }).ToList(),
                    IsDefaultForNewJob = p.Rec_QuestionTemplate.IsDefaultForNewJob,
                    IsActive = p.Rec_QuestionTemplate.IsActive,
                    Rec_QuestionTemplatePositions = p.Rec_QuestionTemplate.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel
                    {
                        QuestionTemplateCode = s.QuestionTemplateCode,
                        PositionCode = s.PositionCode,
                    }).ToList()
                }).SingleOrDefault();
            }
        }
    }
