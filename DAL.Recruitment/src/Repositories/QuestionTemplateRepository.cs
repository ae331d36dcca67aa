/*
 * Reads and writes recruitment question templates through one Entity Framework context, turning
 * entity rows into model classes with AutoMapper or inline projections. A template's answers live
 * in one of four tables picked by its type code: 2 closed, 3 numeric range, 4 date range, 5
 * multiple choice. Its position links live in Rec_QuestionTemplatePositions, and the type-specific
 * Add, Get and Edit methods keep the template, its answers and its links together. Edits replace
 * the position links wholesale. The Add...Question methods and AddWithIdentity save at once and
 * copy the generated code back into the model; Add, AddRange, Edit, the Edit...Question methods
 * and Remove only stage changes, so the caller must save the shared context afterward. A template
 * counts as used when any Rec_RecruitJobQuestion row refers to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Recruitment;
using Models.Base;
using Models.Recruitment;
using AutoMapper;
using System.Data.Entity;
using DALTATOArchitectureBase.Paging;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Every method works on the one context passed to the constructor, so changes staged by one
    /// call stay pending until some later SaveChanges on that same context.
    /// </summary>
    public class QuestionTemplateRepository : IQuestionTemplateRepository
    {
        readonly RecruitmentEntities _context = null;
        #region c'tor
        public QuestionTemplateRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        #endregion
        #region Implementation of IRecruitmentRepository<QuestionTemplateModel, int>
        /// <summary>
        /// Single throws when no template has this code. The position links are loaded eagerly so
        /// the mapper can copy them. The used flag comes from a separate count query.
        /// </summary>
        public QuestionTemplateModel GetById(int id, Languages languageId)
        {
            Rec_QuestionTemplate model = _context.Rec_QuestionTemplate.Include(x => x.Rec_QuestionTemplatePositions).Single(p => p.QuestionTemplateCode == id);

            QuestionTemplateModel map = Mapper.Map<Rec_QuestionTemplate, QuestionTemplateModel>(model);
            // Query().Count() asks the database for the number of referencing job questions
            // without loading them. For example, 2 references give count 2 and IsQuestionUsed
            // true, while 0 gives false.
            int count = _context.Entry(model).Collection(b => b.Rec_RecruitJobQuestion).Query().Count();
            map.IsQuestionUsed = count >= 1;
            return map;
        }

        /// <summary>
        /// Loads every template row into memory before mapping, with no filtering or paging.
        /// </summary>
        public IEnumerable<QuestionTemplateModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_QuestionTemplate>, IEnumerable<QuestionTemplateModel>>(_context.Rec_QuestionTemplate.ToList());
        }

        /// <summary>
        /// Only stages the insert; no save happens here, so any generated code is not known until
        /// the caller saves.
        /// </summary>
        public void Add(QuestionTemplateModel entityModel)
        {
            Rec_QuestionTemplate DALEntity = Mapper.Map<QuestionTemplateModel, Rec_QuestionTemplate>(entityModel);
            _context.Rec_QuestionTemplate.Add(DALEntity);
        }

        /// <summary>
        /// The template must exist, because the entity found below is passed straight to Entry. A
        /// template already used by a job question keeps its content, and only IsDefaultForNewJob
        /// is taken from the model. An unused one gets every matching property copied over.
        /// </summary>
        public void Edit(QuestionTemplateModel entityModel)
        {
            // Checked before loading so the branch below can pick between a restricted and a full
            // update.
            var exist = _context.Rec_RecruitJobQuestion.Any(p => p.QuestionTemplateCode == entityModel.QuestionTemplateCode);

            Rec_QuestionTemplate model = _context.Rec_QuestionTemplate.Include(x => x.Rec_QuestionTemplatePositions).FirstOrDefault(x => x.QuestionTemplateCode == entityModel.QuestionTemplateCode);
            if (exist)
            {
                model.IsDefaultForNewJob = entityModel.IsDefaultForNewJob;
                // Flagging just this property keeps the other columns of a used template out of
                // the UPDATE.
                _context.Entry(model).Property(p => p.IsDefaultForNewJob).IsModified = true;
            }
            else
                _context.Entry(model).CurrentValues.SetValues(entityModel);

            // Position links are replaced even for a used template: all current rows are deleted
            // and the model's list is inserted fresh, so the list sent in must be complete.
            _context.Rec_QuestionTemplatePositions.RemoveRange(model.Rec_QuestionTemplatePositions);


            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
        }

        /// <summary>
        /// Deletes the answer rows for the template's type, then its position links, then the
        /// template itself. Type codes other than 2 to 5 have no answer table here, so only links
        /// and template are removed. Nothing is saved.
        /// </summary>
        public void Remove(int id)
        {
            Rec_QuestionTemplate entityToDelete = _context.Rec_QuestionTemplate.Find(id);
            switch (entityToDelete.QuestionTypeCode)
            {
                case 2:
                    //close
                    _context.Rec_ClosedAnswer.RemoveRange(_context.Rec_ClosedAnswer.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                    break;
                case 3:
                    _context.Rec_NumRangeAnswer.RemoveRange(_context.Rec_NumRangeAnswer.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                    //num range
                    break;
                case 4:
                    _context.Rec_DateRangeAnswer.RemoveRange(_context.Rec_DateRangeAnswer.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                    //date range
                    break;
                case 5:
                    //Rec_MultiChoiceAnswer
                    _context.Rec_MultiChoiceAnswer.RemoveRange(_context.Rec_MultiChoiceAnswer.Where(p => p.QuestionTemplateCode == entityToDelete.QuestionTemplateCode));
                    //multi
                    break;
                default:
                    break;
            }
            // Links and answers are staged for deletion alongside the template, so they go out in
            // the same SaveChanges as the parent.
            _context.Rec_QuestionTemplatePositions.RemoveRange(entityToDelete.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplate.Remove(entityToDelete);
        }

        /// <summary>
        /// Builds one query and pages it in the database. Outside quick search, each of
        /// systemMenuCode and questionTypeCode filters only when it is non-null. In quick search
        /// with text, those two codes are ignored. In quick search with empty text, no filter
        /// applies.
        /// </summary>
        public DALTATOArchitectureBase.Paging.PagingResult<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode, int? systemMenuCode, DALTATOArchitectureBase.Paging.PagingRequest pagingRequest, QuickSearchModel search)
        {
            IQueryable<Rec_QuestionTemplate> lstEntities = _context.Rec_QuestionTemplate.AsQueryable();
            if (!search.IsQuickSearch)
            {

                // The "== null ||" form turns an absent parameter into a filter that always
                // passes, so null systemMenuCode and questionTypeCode 3 return all type-3
                // templates.
                lstEntities = lstEntities.Where(p => systemMenuCode == null || p.SystemMenuCode == systemMenuCode).Where(p => questionTypeCode == null || p.QuestionTypeCode == questionTypeCode).AsQueryable();

            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                lstEntities = ApplayQuickSearch(search, lstEntities);
            }
            // The type name is read in Arabic only when languageId is Arabic; every other language
            // gets the default name. The projection runs before ToPagingResult, so only the listed
            // columns are fetched.
            return lstEntities.Select(p => new QuestionTemplateModel() { QuestionTemplateCode = p.QuestionTemplateCode, QuestionTypeCode = p.QuestionTypeCode, QuestionDescription = p.QuestionDescription,QuestionDescription_Arabic=p.QuestionDescription_Arabic, QuestionKind = p.QuestionKind, QuestionGrade = p.QuestionGrade, QuestionTypeName = languageId == Languages.Arabic ? p.Rec_QuestionType.Arabic_Name : p.Rec_QuestionType.Name, IsDefaultForNewJob = p.IsDefaultForNewJob, IsActive = p.IsActive }).ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Matches the search text against the template's main description and against the type
        /// name in either language. The Arabic description is not searched.
        /// </summary>
        private IQueryable<Rec_QuestionTemplate> ApplayQuickSearch(QuickSearchModel search, IQueryable<Rec_QuestionTemplate> lstEntities)
        {
            lstEntities = lstEntities.Where(p =>
            p.QuestionDescription.Contains(search.SrchQuickSearch) ||
            p.Rec_QuestionType.Name.Contains(search.SrchQuickSearch) || p.Rec_QuestionType.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();

            return lstEntities;
        }
        /// <summary>
        /// Returns every template of the given type, or all of them when the type is null, with
        /// position links projected into models. Unlike the paged overload,
        /// QuestionDescription_Arabic is not filled here.
        /// </summary>
        public IEnumerable<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode)
        {
            return _context.Rec_QuestionTemplate.Include(x => x.Rec_QuestionTemplatePositions).Where(p => questionTypeCode == null || p.QuestionTypeCode == questionTypeCode).Select(p => new QuestionTemplateModel() { QuestionTemplateCode = p.QuestionTemplateCode, QuestionTypeCode = p.QuestionTypeCode, QuestionDescription = p.QuestionDescription, QuestionKind = p.QuestionKind, QuestionGrade = p.QuestionGrade, QuestionTypeName = languageId == Languages.Arabic ? p.Rec_QuestionType.Arabic_Name : p.Rec_QuestionType.Name, IsDefaultForNewJob = p.IsDefaultForNewJob, IsActive = p.IsActive, Rec_QuestionTemplatePositions = p.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel { QuestionTemplateCode = s.QuestionTemplateCode, PositionCode = s.PositionCode }).ToList() }).ToList();
        }

        /// <summary>
        /// Returns -1 when any job question refers to the template and 1 when none does, so 3
        /// references give -1 and 0 give 1. Find must return a row, because the result goes
        /// straight into Entry.
        /// </summary>
        public int CanRemoveQuestionTemplate(int id)
        {
            Rec_QuestionTemplate model = _context.Rec_QuestionTemplate.Find(id);
            int count = _context.Entry(model).Collection(b => b.Rec_RecruitJobQuestion).Query().Count();
            return count > 0 ? -1 : 1;
        }

        /// <summary>
        /// Starts from the closed-answer rows of the template and reads the template fields through
        /// the navigation. Single therefore needs exactly one closed answer for this code; none or
        /// several throw.
        /// </summary>
        public ClosedQuestionTemplateModel GetClosedQuestion(int id, Languages languageId)
        {

            IQueryable<Rec_ClosedAnswer> cla = _context.Rec_ClosedAnswer.Include(x => x.Rec_QuestionTemplate.Rec_QuestionTemplatePositions).Where(p => p.QuestionTemplateCode == id);

            return cla.Select(p => new ClosedQuestionTemplateModel()
          {
              QuestionTemplateCode = p.QuestionTemplateCode,
              QuestionDescription = p.Rec_QuestionTemplate.QuestionDescription,
              QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
              QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
              QuestionKind = p.Rec_QuestionTemplate.QuestionKind,
              QuestionGrade = p.Rec_QuestionTemplate.QuestionGrade,
              ClosedAnswerCode = p.ClosedAnswerCode,
              AnswerValue = p.AnswerValue,
              IsQuestionUsed = p.Rec_QuestionTemplate.Rec_RecruitJobQuestion.Any(),
              IsDefaultForNewJob = p.Rec_QuestionTemplate.IsDefaultForNewJob,
              IsActive = p.Rec_QuestionTemplate.IsActive,
              Rec_QuestionTemplatePositions = p.Rec_QuestionTemplate.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel { QuestionTemplateCode = s.QuestionTemplateCode, PositionCode = s.PositionCode }).ToList()
          }).Single();
        }

        /// <summary>
        /// Builds the template, its single closed answer and its position links, then saves all of
        /// them in one SaveChanges. New templates always start active, whatever the model says.
        /// </summary>
        public int AddClosedQuestion(ClosedQuestionTemplateModel entityModel)
        {

            var question = new Rec_QuestionTemplate();
            question.QuestionTypeCode = entityModel.QuestionTypeCode;
            question.QuestionDescription = entityModel.QuestionDescription;
            question.QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic;
            question.QuestionKind = entityModel.QuestionKind;
            question.QuestionGrade = entityModel.QuestionGrade;
            question.IsDefaultForNewJob = entityModel.IsDefaultForNewJob;
            question.IsActive = true;
            _context.Rec_QuestionTemplate.Add(question);
            var answer = new Rec_ClosedAnswer();
            answer.QuestionTemplateCode = question.QuestionTemplateCode;
            answer.AnswerValue = entityModel.AnswerValue;
            _context.Rec_ClosedAnswer.Add(answer);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
            // SaveChanges returns the number of entries written. One template, one answer and two
            // links give 4, and that number is what the method returns.
            var val = _context.SaveChanges();

            // The store-generated code exists only after the save, so it is copied back into the
            // caller's model here.
            entityModel.QuestionTemplateCode = question.QuestionTemplateCode;
            return val;
        }

        /// <summary>
        /// The template must exist and ClosedAnswerCode must name an existing answer, since both
        /// results go straight into Entry. SetValues copies matching property names from the one
        /// model onto both entities. The position links are then replaced. Nothing is saved.
        /// </summary>
        public void EditClosedQuestion(ClosedQuestionTemplateModel entityModel)
        {
            Rec_QuestionTemplate question = _context.Rec_QuestionTemplate.Include(x => x.Rec_QuestionTemplatePositions).FirstOrDefault(x => x.QuestionTemplateCode == entityModel.QuestionTemplateCode);
            _context.Entry(question).CurrentValues.SetValues(entityModel);
            Rec_ClosedAnswer answer = _context.Rec_ClosedAnswer.Find(entityModel.ClosedAnswerCode);
            _context.Entry(answer).CurrentValues.SetValues(entityModel);

            _context.Rec_QuestionTemplatePositions.RemoveRange(question.Rec_QuestionTemplatePositions);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);

        }

        /// <summary>
        /// Same flow as AddClosedQuestion, with one numeric range answer. A null FromNumber or
        /// ToNumber is stored as 0.
        /// </summary>
        public int AddNumRangeQuestion(NumRangeQuestionTemplateModel entityModel)
        {
            var question = new Rec_QuestionTemplate();
            question.QuestionTypeCode = entityModel.QuestionTypeCode;
            question.QuestionDescription = entityModel.QuestionDescription;
            question.QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic;
            question.QuestionKind = entityModel.QuestionKind;
            question.QuestionGrade = entityModel.QuestionGrade;
            question.IsDefaultForNewJob = entityModel.IsDefaultForNewJob;
            question.IsActive = true;
            _context.Rec_QuestionTemplate.Add(question);
            var answer = new Rec_NumRangeAnswer();
            answer.QuestionTemplateCode = question.QuestionTemplateCode;
            answer.FromNumber = entityModel.FromNumber.GetValueOrDefault();
            answer.ToNumber = entityModel.ToNumber.GetValueOrDefault();
            _context.Rec_NumRangeAnswer.Add(answer);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
            var val = _context.SaveChanges();

            entityModel.QuestionTemplateCode = question.QuestionTemplateCode;
            return val;
        }

        /// <summary>
        /// SingleOrDefault allows no match, but dbmodel is read right away, so the template must
        /// exist. Only the first numeric range answer is used; with none, NumRangeAnswerCode,
        /// FromNumber and ToNumber all come back 0.
        /// </summary>
        public NumRangeQuestionTemplateModel GetNumRangeQuestion(int id, Languages languageId)
        {

            IQueryable<Rec_QuestionTemplate> qstm = _context.Rec_QuestionTemplate.Include(x => x.Rec_NumRangeAnswer).Include(x => x.Rec_QuestionTemplatePositions).Where(p => p.QuestionTemplateCode == id);
            var dbmodel = qstm.SingleOrDefault();
            var model = new NumRangeQuestionTemplateModel();
            model.QuestionTemplateCode = dbmodel.QuestionTemplateCode;
            model.QuestionDescription = dbmodel.QuestionDescription;
            model.QuestionDescription_Arabic = dbmodel.QuestionDescription_Arabic;
            model.QuestionTypeCode = dbmodel.QuestionTypeCode;
            model.QuestionKind = dbmodel.QuestionKind;
            model.QuestionGrade = dbmodel.QuestionGrade;
            // A 0 code here is what lets EditNumRangeQuestion later find no answer and create one.
            model.NumRangeAnswerCode = dbmodel.Rec_NumRangeAnswer.FirstOrDefault()?.NumRangeAnswerCode ?? 0;
            model.FromNumber = dbmodel.Rec_NumRangeAnswer.FirstOrDefault()?.FromNumber ?? 0;
            model.ToNumber = dbmodel.Rec_NumRangeAnswer.FirstOrDefault()?.ToNumber ?? 0;
            model.IsQuestionUsed = dbmodel.Rec_RecruitJobQuestion.Any();
            model.IsDefaultForNewJob = dbmodel.IsDefaultForNewJob;
            model.IsActive = dbmodel.IsActive;
            model.Rec_QuestionTemplatePositions = dbmodel.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel { QuestionTemplateCode = s.QuestionTemplateCode, PositionCode = s.PositionCode }).ToList();
            return model;
        }
        /// <summary>
        /// The template must exist. The answer is looked up by NumRangeAnswerCode: when none
        /// matches, for example code 0 from a template that had no answer, a new row is added with
        /// null bounds stored as 0; otherwise matching properties are copied onto it. Position
        /// links are then replaced and nothing is saved.
        /// </summary>
        public void EditNumRangeQuestion(NumRangeQuestionTemplateModel entityModel)
        {

            Rec_QuestionTemplate question = _context.Rec_QuestionTemplate.Include(x => x.Rec_QuestionTemplatePositions).FirstOrDefault(x => x.QuestionTemplateCode == entityModel.QuestionTemplateCode);
            _context.Entry(question).CurrentValues.SetValues(entityModel);

            var answer = _context.Rec_NumRangeAnswer.Find(entityModel.NumRangeAnswerCode);
            if (answer == null)
            {
                answer = new Rec_NumRangeAnswer()
                {
                    QuestionTemplateCode = question.QuestionTemplateCode,
                    FromNumber = entityModel.FromNumber.GetValueOrDefault(),
                    ToNumber = entityModel.ToNumber.GetValueOrDefault()
                };
                _context.Rec_NumRangeAnswer.Add(answer);
            }
            else
            {
                // SetValues writes the model's bound properties onto the existing row as they
                // stand, so nulls are not turned into 0 on this path.
                _context.Entry(answer).CurrentValues.SetValues(entityModel);
            }


            _context.Rec_QuestionTemplatePositions.RemoveRange(question.Rec_QuestionTemplatePositions);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);

        }

        /// <summary>
        /// Same flow as AddClosedQuestion, with one date range answer whose dates are copied
        /// unchanged.
        /// </summary>
        public int AddDateRangeQuestion(DateRangeQuestionTemplateModel entityModel)
        {

            var question = new Rec_QuestionTemplate();
            question.QuestionTypeCode = entityModel.QuestionTypeCode;
            question.QuestionDescription = entityModel.QuestionDescription;
            question.QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic;
            question.QuestionKind = entityModel.QuestionKind;
            question.QuestionGrade = entityModel.QuestionGrade;
            question.IsDefaultForNewJob = entityModel.IsDefaultForNewJob;
            question.IsActive = true;
            _context.Rec_QuestionTemplate.Add(question);
            var answer = new Rec_DateRangeAnswer();
            answer.QuestionTemplateCode = question.QuestionTemplateCode;
            answer.FromDate = entityModel.FromDate;
            answer.ToDate = entityModel.ToDate;
            _context.Rec_DateRangeAnswer.Add(answer);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
            var val = _context.SaveChanges();

            entityModel.QuestionTemplateCode = question.QuestionTemplateCode;
            return val;

        }
        /// <summary>
        /// Projects the template and its first date range answer in one query. SingleOrDefault
        /// returns null when no template has this code.
        /// </summary>
        public DateRangeQuestionTemplateModel GetDateRangeQuestion(int id, Languages languageId)
        {

            IQueryable<Rec_QuestionTemplate> qstm = _context.Rec_QuestionTemplate.Include(x => x.Rec_DateRangeAnswer).Include(x => x.Rec_QuestionTemplatePositions).Where(p => p.QuestionTemplateCode == id);

            return qstm.Select(p => new DateRangeQuestionTemplateModel()
            {
                QuestionTemplateCode = p.QuestionTemplateCode,
                QuestionDescription = p.QuestionDescription,
                QuestionDescription_Arabic = p.QuestionDescription_Arabic,
                QuestionTypeCode = p.QuestionTypeCode,
                QuestionKind = p.QuestionKind,
                QuestionGrade = p.QuestionGrade,
                DateRangeAnswerCode = p.Rec_DateRangeAnswer.FirstOrDefault().DateRangeAnswerCode,
                FromDate = p.Rec_DateRangeAnswer.FirstOrDefault().FromDate,
                ToDate = p.Rec_DateRangeAnswer.FirstOrDefault().ToDate,
                IsQuestionUsed = p.Rec_RecruitJobQuestion.Any(),
                IsDefaultForNewJob = p.IsDefaultForNewJob,
                IsActive = p.IsActive,
                Rec_QuestionTemplatePositions = p.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel { QuestionTemplateCode = s.QuestionTemplateCode, PositionCode = s.PositionCode }).ToList()

            }).SingleOrDefault();



        }
        /// <summary>
        /// Mirrors EditNumRangeQuestion: a DateRangeAnswerCode that matches no row adds a new
        /// answer with the model's dates, an existing one gets matching properties copied, and the
        /// position links are replaced. Nothing is saved.
        /// </summary>
        public void EditDateRangeQuestion(DateRangeQuestionTemplateModel entityModel)
        {

            Rec_QuestionTemplate question = _context.Rec_QuestionTemplate.Include(x => x.Rec_QuestionTemplatePositions).FirstOrDefault(x => x.QuestionTemplateCode == entityModel.QuestionTemplateCode);
            _context.Entry(question).CurrentValues.SetValues(entityModel);

            var answer = _context.Rec_DateRangeAnswer.Find(entityModel.DateRangeAnswerCode);
            if (answer == null)
            {
                answer = new Rec_DateRangeAnswer()
                {
                    QuestionTemplateCode = question.QuestionTemplateCode,
                    FromDate = entityModel.FromDate,
                    ToDate = entityModel.ToDate
                };
                _context.Rec_DateRangeAnswer.Add(answer);
            }
            else
            {
                _context.Entry(answer).CurrentValues.SetValues(entityModel);
            }


            _context.Rec_QuestionTemplatePositions.RemoveRange(question.Rec_QuestionTemplatePositions);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
        }

        /// <summary>
        /// Adds one answer row per entry in MultiChoiceAnswers, so an empty list leaves a template
        /// with no answers. Everything is saved together and the new code is copied back to the
        /// model.
        /// </summary>
        public int AddMultiChoiceQuestion(MultiChoiceQuestionTemplateModel entityModel)
        {

            var question = new Rec_QuestionTemplate();
            question.QuestionTypeCode = entityModel.QuestionTypeCode;
            question.QuestionDescription = entityModel.QuestionDescription;
            question.QuestionDescription_Arabic = entityModel.QuestionDescription_Arabic;
            question.QuestionKind = entityModel.QuestionKind;
            question.QuestionGrade = entityModel.QuestionGrade;
            question.IsDefaultForNewJob = entityModel.IsDefaultForNewJob;
            question.IsActive = true;
            _context.Rec_QuestionTemplate.Add(question);
            foreach (var ans in entityModel.MultiChoiceAnswers)
            {
                var answer = new Rec_MultiChoiceAnswer();
                answer.QuestionTemplateCode = question.QuestionTemplateCode;
                answer.AnswerDescription = ans.AnswerDescription;
                answer.AnswerDescription_Arabic = ans.AnswerDescription_Arabic;
                answer.IsTrue = ans.IsTrue;
                _context.Rec_MultiChoiceAnswer.Add(answer);

            }

            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
            var val = _context.SaveChanges();

            entityModel.QuestionTemplateCode = question.QuestionTemplateCode;
            return val;

        }
        /// <summary>
        /// Single throws unless exactly one template has this code. All its multiple-choice answers
        /// are projected in the same query.
        /// </summary>
        public MultiChoiceQuestionTemplateModel GetMultiChoiceQuestion(int id, Languages languageId)
        {

            IQueryable<Rec_QuestionTemplate> qstm = _context.Rec_QuestionTemplate.Where(p => p.QuestionTemplateCode == id);

            return qstm.Select(p => new MultiChoiceQuestionTemplateModel()
            {
                QuestionTemplateCode = p.QuestionTemplateCode,
                QuestionDescription = p.QuestionDescription,
                QuestionDescription_Arabic = p.QuestionDescription_Arabic,
                QuestionTypeCode = p.QuestionTypeCode,
                QuestionKind = p.QuestionKind,
                QuestionGrade = p.QuestionGrade,
                MultiChoiceAnswers = p.Rec_MultiChoiceAnswer.Select(s => new MultiChoiceAnswerModel()
                {
                    MultiChoiceAnswerCode = s.MultiChoiceAnswerCode,
                    QuestionTemplateCode = s.QuestionTemplateCode,
                    AnswerDescription = s.AnswerDescription,
                    AnswerDescription_Arabic = s.AnswerDescription_Arabic,
                    IsTrue = s.IsTrue,
                }).ToList(),
                IsQuestionUsed = p.Rec_RecruitJobQuestion.Any(),
                IsDefaultForNewJob = p.IsDefaultForNewJob,
                IsActive = p.IsActive,
                Rec_QuestionTemplatePositions = p.Rec_QuestionTemplatePositions.Select(s => new QuestionTemplatePositionsModel { QuestionTemplateCode = s.QuestionTemplateCode, PositionCode = s.PositionCode }).ToList()

            }).Single();
        }
        /// <summary>
        /// Single requires the template to exist. Current properties are copied from the model,
        /// then all existing answers are deleted and rebuilt from the model's list. The answer
        /// codes in the model are not used, so every edit creates new answer rows. Position links
        /// are replaced the same way.
        /// </summary>
        public void EditMultiChoiceQuestion(MultiChoiceQuestionTemplateModel entityModel)
        {

            Rec_QuestionTemplate question = _context.Rec_QuestionTemplate.Include(x => x.Rec_MultiChoiceAnswer).Include(p => p.Rec_QuestionTemplatePositions).Where(p => p.QuestionTemplateCode == entityModel.QuestionTemplateCode).Single();
            _context.Entry(question).CurrentValues.SetValues(entityModel);

            _context.Rec_MultiChoiceAnswer.RemoveRange(question.Rec_MultiChoiceAnswer);
            foreach (var ans in entityModel.MultiChoiceAnswers)
            {
                var answer = new Rec_MultiChoiceAnswer();
                answer.QuestionTemplateCode = question.QuestionTemplateCode;
                answer.AnswerDescription = ans.AnswerDescription;
                answer.AnswerDescription_Arabic = ans.AnswerDescription_Arabic;
                answer.IsTrue = ans.IsTrue;
                // The new answers are attached through the template's collection, not through the
                // DbSet, so the context has to discover them itself.
                question.Rec_MultiChoiceAnswer.Add(answer);
            }

            _context.Rec_QuestionTemplatePositions.RemoveRange(question.Rec_QuestionTemplatePositions);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
            // Forces the context to scan tracked entities now, so the answers added to the
            // collection are known as Added before the method returns.
            _context.ChangeTracker.DetectChanges();

        }
        #endregion

        /// <summary>
        /// Reports whether another template has the same type and the exact same main description;
        /// the Arabic description is not compared. The template named by questionTemplateCode is
        /// left out, so editing template 7 without changing its text does not match itself. A null
        /// code leaves no template out.
        /// </summary>
        public bool IsQuestionExist(int? questionTemplateCode, int questionTypeCode, string questionDescription)
        {
            return _context.Rec_QuestionTemplate.Any(p => p.QuestionTemplateCode != questionTemplateCode && p.QuestionTypeCode == questionTypeCode && p.QuestionDescription == questionDescription);
        }

        /// <summary>
        /// Picks templates flagged as default for new jobs plus any linked to the given position; a
        /// template meeting both rules appears once. IsActive is not checked. Only the code and
        /// grade are carried into each result.
        /// </summary>
        public List<RecruitJobQuestionModel> GetDefaultQuestionsForJob(string positionCode)
        {
            return _context.Rec_QuestionTemplate.Include(x => x.Rec_QuestionTemplatePositions).Where(p => p.IsDefaultForNewJob || p.Rec_QuestionTemplatePositions.Any(x => x.PositionCode == positionCode)).Select(p => new RecruitJobQuestionModel()
            {
                QuestionTemplateCode = p.QuestionTemplateCode,
                QuestionGrade = p.QuestionGrade,
            }).ToList();
        }

        /// <summary>
        /// Sets IsActive on the caller's model before mapping, so both the model and the new row
        /// end up active. Saves the template and the model's position links together, then copies
        /// the generated code back and returns the number of entries written.
        /// </summary>
        public int AddWithIdentity(QuestionTemplateModel entityModel)
        {
            entityModel.IsActive = true;
            Rec_QuestionTemplate DALEntity = Mapper.Map<QuestionTemplateModel, Rec_QuestionTemplate>(entityModel);
            _context.Rec_QuestionTemplate.Add(DALEntity);
            List<Rec_QuestionTemplatePositions> DALPostions = Mapper.Map<List<QuestionTemplatePositionsModel>, List<Rec_QuestionTemplatePositions>>(entityModel.Rec_QuestionTemplatePositions);
            _context.Rec_QuestionTemplatePositions.AddRange(DALPostions);
            var val = _context.SaveChanges();
            entityModel.QuestionTemplateCode = DALEntity.QuestionTemplateCode;
            return val;
        }

        /// <summary>
        /// Pages the raw entity set in the database first, then maps the whole paging result to
        /// models.
        /// </summary>
        public PagingResult<QuestionTemplateModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_QuestionTemplate>, PagingResult<QuestionTemplateModel>>(_context.Rec_QuestionTemplate.ToPagingResult(pagingRequest));
        }

        /// <summary>
        /// Maps and stages all templates for insertion without saving. Generated codes appear only
        /// after the caller saves.
        /// </summary>
        public void AddRange(IEnumerable<QuestionTemplateModel> entitiesModels)
        {
            _context.Rec_QuestionTemplate.AddRange(Mapper.Map<IEnumerable<QuestionTemplateModel>, IEnumerable<Rec_QuestionTemplate>>(entitiesModels));
        }
    }
}
