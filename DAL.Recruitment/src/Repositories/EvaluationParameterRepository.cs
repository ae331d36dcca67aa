/*
 * Manages evaluation parameters and their choice rows on the shared RecruitmentEntities context,
 * mapping entities to models with AutoMapper. Add, Edit and Remove only stage changes in the
 * tracker. AddWithIdentity calls SaveChanges itself so it can return the generated key. Choice
 * rows are built by hand from the model's EvaluationParameterChoice list: Edit deletes every
 * stored choice and adds the model's, and Remove deletes the choices along with the parent. Reads
 * use the links to interview stages either as a used flag or as a filter for parameters not yet on
 * a stage.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
// Repositories

namespace DAL.Recruitment.Repositories
{
    public class EvaluationParameterRepository : IEvaluationParameterRepository
    {
        private readonly RecruitmentEntities _context;

        public EvaluationParameterRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        public EvaluationParameterModel GetById(int id, Languages languageId)
        {
            // Both navigation collections are included so they come back in the same query, ready
            // for the mapping and the stage check below.
            var data = _context.Rec_EvaluationParameter.Include(x => x.Rec_EvaluationInterviewStage).Include(x => x.Rec_EvaluationParameterChoice).FirstOrDefault(x => x.EvaluationParameterCode == id);
            EvaluationParameterModel model = AutoMapper.Mapper.Map<Rec_EvaluationParameter, EvaluationParameterModel>(data);
            // A parameter linked to any interview stage is flagged as used; otherwise the flag
            // keeps the mapped value. The null check covers an id that matches no row.
            if (data != null && data.Rec_EvaluationInterviewStage.Any())
            {
                model.IsParameterUsed = true;
            }

            return model;
        }

        public IEnumerable<EvaluationParameterModel> GetAll(Languages languageId)
        {
            return AutoMapper.Mapper.Map<IEnumerable<Rec_EvaluationParameter>, IEnumerable<EvaluationParameterModel>>(_context.Rec_EvaluationParameter.ToList());
        }

        public PagingResult<EvaluationParameterModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return AutoMapper.Mapper.Map<PagingResult<Rec_EvaluationParameter>, PagingResult<EvaluationParameterModel>>(_context.Rec_EvaluationParameter.ToPagingResult(pagingRequest));
        }

        public PagingResult<EvaluationParameterModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // The search is applied only when quick search is on and the text is non-empty. It
            // keeps rows whose Arabic_Name or Name contains the text, e.g. "lead" matches "Team
            // lead".
            return AutoMapper.Mapper.Map<PagingResult<Rec_EvaluationParameter>, PagingResult<EvaluationParameterModel>>(_context.Rec_EvaluationParameter.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch)).ToPagingResult(pagingRequest));
        }

        public void Add(EvaluationParameterModel entityModel)
        {
            Rec_EvaluationParameter itemdb = AutoMapper.Mapper.Map<EvaluationParameterModel, Rec_EvaluationParameter>(entityModel);
            _context.Rec_EvaluationParameter.Add(itemdb);
            // Each choice is a new entity that copies only Description and IsTrue, with its parent
            // code taken from the mapped parameter.
            foreach (var item in entityModel.EvaluationParameterChoice)
            {
                Rec_EvaluationParameterChoice itemchoice = new Rec_EvaluationParameterChoice();
                itemchoice.EvaluationParameterCode = itemdb.EvaluationParameterCode;
                itemchoice.Description = item.Description;
                itemchoice.IsTrue = item.IsTrue;
                _context.Rec_EvaluationParameterChoice.Add(itemchoice);
            }
        }

        public void AddRange(IEnumerable<EvaluationParameterModel> entities)
        {
            foreach (var entity in entities)
            {
                Add(entity);
            }
        }

        public void Edit(EvaluationParameterModel entityModel)
        {
            Rec_EvaluationParameter itemdbToModified = _context.Rec_EvaluationParameter.Include(p => p.Rec_EvaluationParameterChoice).FirstOrDefault(x => x.EvaluationParameterCode == entityModel.EvaluationParameterCode);

            // Every stored choice is marked deleted and the model's list is added fresh, so after
            // saving the choices equal the model's list. For example, three stored choices and two
            // sent leave two.
            _context.Rec_EvaluationParameterChoice.RemoveRange(itemdbToModified.Rec_EvaluationParameterChoice);

            foreach (var item in entityModel.EvaluationParameterChoice)
            {
                Rec_EvaluationParameterChoice itemchoice = new Rec_EvaluationParameterChoice();
                itemchoice.EvaluationParameterCode = itemdbToModified.EvaluationParameterCode;
                itemchoice.Description = item.Description;
                itemchoice.IsTrue = item.IsTrue;
                _context.Rec_EvaluationParameterChoice.Add(itemchoice);
            }

            // SetValues copies the model's values onto the tracked row by property name.
            // DetectChanges makes the tracker record the edits now rather than at the next save.
            _context.Entry(itemdbToModified).CurrentValues.SetValues(entityModel);
            _context.ChangeTracker.DetectChanges();
        }

        public void Remove(int id)
        {
            Rec_EvaluationParameter entityToDelete = _context.Rec_EvaluationParameter.Find(id);
            // Choice rows carrying the parameter's code are marked deleted with the parent, so a
            // single save removes both.
            _context.Rec_EvaluationParameterChoice.RemoveRange(_context.Rec_EvaluationParameterChoice.Where(p => p.EvaluationParameterCode == entityToDelete.EvaluationParameterCode));
            _context.Rec_EvaluationParameter.Remove(entityToDelete);
        }

        public void RemoveRange(IEnumerable<EvaluationParameterModel> entities)
        {
            foreach (var entity in entities)
            {
                if (entity.EvaluationParameterCode.HasValue)
                {
                    Remove(entity.EvaluationParameterCode.Value);
                }
            }
        }


        public int ValidateModel(EvaluationParameterModel entity)
        {
            
            // Returns -1 when another parameter already has the same Name and -2 for the same
            // Arabic_Name, checked in that order, and 1 when neither clashes. Excluding the
            // entity's own code lets an edit keep its names; e.g. editing code 5 to the Name of
            // code 7 gives -1.
            if (_context.Rec_EvaluationParameter.Any(p => p.Name == entity.Name && p.EvaluationParameterCode != entity.EvaluationParameterCode))
            {
                return -1;
            }
            if (_context.Rec_EvaluationParameter.Any(p => p.Arabic_Name == entity.Arabic_Name && p.EvaluationParameterCode != entity.EvaluationParameterCode))
            {
                return -2;
            }
            return 1;
        }

        public List<EvaluationParameterModel> GetActiveEvaluationParameters(Languages currentLanguage)
        {
            return AutoMapper.Mapper.Map<List<Rec_EvaluationParameter>, List<EvaluationParameterModel>>(_context.Rec_EvaluationParameter.Where(p => p.IsActive).ToList());

        }

        public IEnumerable<EvaluationParameterModel> GetEvaluationParameterForInterviewStage(Languages languageId, int? parameterTypeCode, int personalInterviewStageCode)
        {

            // These are the codes already attached to the stage; the Contains test below becomes a
            // NOT IN filter in SQL.
            List<int> lstEvaluationParameterCode = _context.Rec_EvaluationInterviewStage.Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode).Select(p => p.EvaluationParameterCode).ToList(); ;


            // Returns active parameters not yet on the stage, filtered by type only when
            // parameterTypeCode has a value. With codes 3 and 4 on the stage and 3, 4 and 5
            // active, only 5 comes back. The projection sets just five fields.
            return _context.Rec_EvaluationParameter.Where(p => parameterTypeCode.HasValue == false || p.ParameterTypeCode == parameterTypeCode).Where(p => !lstEvaluationParameterCode.Contains(p.EvaluationParameterCode)).Where(p => p.IsActive).Select(p => new EvaluationParameterModel
            {
                EvaluationParameterCode = p.EvaluationParameterCode,
                ParameterTypeCode = p.ParameterTypeCode,
                IsActive = p.IsActive,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name
            }).ToList();


        }

        public int AddWithIdentity(EvaluationParameterModel entityModel)
        {
            Rec_EvaluationParameter itemdb = AutoMapper.Mapper.Map<EvaluationParameterModel, Rec_EvaluationParameter>(entityModel);
            _context.Rec_EvaluationParameter.Add(itemdb);
            foreach (var item in entityModel.EvaluationParameterChoice)
            {
                Rec_EvaluationParameterChoice itemchoice = new Rec_EvaluationParameterChoice();
                itemchoice.EvaluationParameterCode = itemdb.EvaluationParameterCode;
                itemchoice.Description = item.Description;
                itemchoice.IsTrue = item.IsTrue;
                _context.Rec_EvaluationParameterChoice.Add(itemchoice);
            }
            // SaveChanges writes every pending change in the context, so res is at least the
            // parameter plus its choices, e.g. 3 for two choices. The store-generated key is then
            // copied from itemdb into the model.
            int res = _context.SaveChanges();
            entityModel.EvaluationParameterCode = itemdb.EvaluationParameterCode;

            return res;
        }


        public List<ParameterTypeModel> GetParameterType()
        {
            return AutoMapper.Mapper.Map<IEnumerable<Rec_ParameterType>, List<ParameterTypeModel>>(_context.Rec_ParameterType.ToList());
        }
    }
}
