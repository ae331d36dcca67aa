/*
 * Reads and stages changes to the questions attached to a recruitment job, using one injected
 * Entity Framework context for every method. Single records are converted between entity and model
 * with AutoMapper, while the list queries build models directly in the LINQ projection so that
 * only the chosen columns and language-specific names are read. AddRange and Remove only stage
 * inserts and deletes on the context and never save them, so the caller must save the context
 * afterwards for those changes to reach the database.
 */
using System.Collections.Generic;
using System.Linq;
using Models.Base;
using Models.Recruitment;
using AutoMapper;

using System.Data.Entity;
using System;
using System.Linq.Expressions;


namespace DAL.Recruitment.Repositories
{
    public partial class RecruitJobQuestionRepository : IRecruitJobQuestionRepository
    {

        /// <summary>
        /// The same context is used by all methods, so changes staged by AddRange and Remove stay
        /// pending on it until it is saved.
        /// </summary>
        private readonly RecruitmentEntities _context;
        public RecruitJobQuestionRepository(RecruitmentEntities context)
        {
            _context = context;
        }



        public RecruitJobQuestionModel GetById(int id, Languages languageId)
        {
            // Returns the first match on RecruitJobQuestionCode, or null when no row has that
            // code; languageId plays no part in the lookup.
            var result = _context.Rec_RecruitJobQuestion.FirstOrDefault(p => p.RecruitJobQuestionCode == id);
            return Mapper.Map<Rec_RecruitJobQuestion, RecruitJobQuestionModel>(result);
        }

        public void AddRange(IEnumerable<RecruitJobQuestionModel> entitiesModels)
        {
            // Mapped entities are only added to the context's set, so they get no database keys
            // until the context is saved.
            var lstOfRec_RecruitJobQuestion = Mapper.Map<IEnumerable<RecruitJobQuestionModel>, IEnumerable<Rec_RecruitJobQuestion>>(entitiesModels);
            _context.Rec_RecruitJobQuestion.AddRange(lstOfRec_RecruitJobQuestion);
        }

        public void Remove(int id)
        {
            // The four answer collections are eagerly loaded so they can be removed explicitly
            // together with their question.
            var recruitJobQuestion = _context.Rec_RecruitJobQuestion.Include(x => x.Rec_RecruitClosedAnswer)
                                                                       .Include(x => x.Rec_RecruitDateRangeAnswer)
                                                                       .Include(x => x.Rec_RecruitMultiChoiceAnswer)
                                                                       .Include(x => x.Rec_RecruitNumRangeAnswer)
                                                                       .FirstOrDefault(x => x.RecruitJobQuestionCode == id);
            // The question is attached only when the context reports it as Detached, so the
            // removals below are tracked by this context.
            if (_context.Entry(recruitJobQuestion).State == System.Data.Entity.EntityState.Detached)
            {
                _context.Rec_RecruitJobQuestion.Attach(recruitJobQuestion);
            }
            // Answer rows are staged for deletion before the parent question, so no answer is left
            // pointing at a removed question.
            _context.Rec_RecruitClosedAnswer.RemoveRange(recruitJobQuestion.Rec_RecruitClosedAnswer);
            _context.Rec_RecruitDateRangeAnswer.RemoveRange(recruitJobQuestion.Rec_RecruitDateRangeAnswer);
            _context.Rec_RecruitMultiChoiceAnswer.RemoveRange(recruitJobQuestion.Rec_RecruitMultiChoiceAnswer);
            _context.Rec_RecruitNumRangeAnswer.RemoveRange(recruitJobQuestion.Rec_RecruitNumRangeAnswer);
            _context.Rec_RecruitJobQuestion.Remove(recruitJobQuestion);
        }




        public IEnumerable<RecruitJobQuestionModel> GetAll(Languages languageId, int? questionTypeCode, int recruitJobCode)
        {
            // A null questionTypeCode turns off the type filter, so every question of the job is
            // returned; the type name is read through a subquery in Arabic or in the default
            // language, chosen by languageId.
            return _context.Rec_RecruitJobQuestion.Where(p => questionTypeCode.HasValue == false || p.Rec_QuestionTemplate.QuestionTypeCode == questionTypeCode)
                                                  .Where(p => p.RecruitJobCode == recruitJobCode)
                                        .Select(p => new RecruitJobQuestionModel
                                        {
                                            RecruitJobQuestionCode = p.RecruitJobQuestionCode,
                                            QuestionTemplateCode = p.QuestionTemplateCode,
                                            QuestionDescription = p.Rec_QuestionTemplate.QuestionDescription,
                                            QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                                            QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                                            QuestionKind = p.QuestionKind,
                                            QuestionGrade = p.QuestionGrade,
                                            IsMandatoryQuestion = p.IsMandatoryQuestion,
                                            QuestionTypeName = languageId == Languages.Arabic?_context.Rec_QuestionType.Where(s=>s.QuestionTypeCode== p.Rec_QuestionTemplate.QuestionTypeCode)
                                                                                                             .Select(s=>s.Arabic_Name).FirstOrDefault():
                                                                                    _context.Rec_QuestionType.Where(s => s.QuestionTypeCode == p.Rec_QuestionTemplate.QuestionTypeCode)
                                                                                                             .Select(s => s.Name).FirstOrDefault()
                                        }).ToList();
        }

        public IEnumerable<RecruitJobQuestionModel> GetQuestionTemplateForRecruitJob(Languages languageId, int? questionTypeCode, int recruitJobCode)
        {
            // Template codes already used by the job are first loaded into memory so that Contains
            // below can be sent to the database as an IN list.
            var lstQuestionTemplateCode= _context.Rec_RecruitJobQuestion.Where(p => p.RecruitJobCode == recruitJobCode)
                                                                 .Select(p => p.QuestionTemplateCode).ToList();
            // Returns active templates of the given type that the job does not use yet; for
            // example, if the job uses templates 3 and 5 and active templates 3, 5 and 8 match the
            // filters, only 8 is returned.
            return  _context.Rec_QuestionTemplate.Where(p => p.IsActive)
                                        .Where(p=>p.SystemMenuCode == 47)
                                        .Where(p=> questionTypeCode.HasValue== false || p.QuestionTypeCode == questionTypeCode)
                                        .Where(p=> !lstQuestionTemplateCode.Contains(p.QuestionTemplateCode))
                                        .Select(p => new RecruitJobQuestionModel()
                                        {
                                            QuestionTemplateCode = p.QuestionTemplateCode,
                                            QuestionDescription = p.QuestionDescription,
                                            QuestionDescription_Arabic = p.QuestionDescription_Arabic,
                                            QuestionKind = p.QuestionKind,
                                            QuestionGrade = p.QuestionGrade,
                                            QuestionGradeString = p.QuestionGrade.HasValue ? p.QuestionGrade.ToString(): string.Empty,
                                            QuestionTypeName = languageId == Languages.Arabic ? p.Rec_QuestionType.Arabic_Name : p.Rec_QuestionType.Name
                                        }).ToList();
        }

        public int GetRecruitJobQuestionsCount(int recruitJobCode)
        {
            // Counts in the database without loading the rows, and returns 0 when the job has no
            // questions.
            return _context.Rec_RecruitJobQuestion.Count(p => p.RecruitJobCode == recruitJobCode);
        }


    }
}
