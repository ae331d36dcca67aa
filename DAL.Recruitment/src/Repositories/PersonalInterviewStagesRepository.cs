/*
 * Data access for personal interview stages and their evaluation-parameter links, over an Entity
 * Framework context shared through the constructor. Entities are translated to and from models
 * with AutoMapper's static Mapper, and read queries project or map results before returning. Add,
 * AddRange, Edit, Remove, RemoveRange and RemoveEvaluationInterviewStage only stage changes on the
 * context, so the caller must save afterwards. AddWithIdentity and AddLstEvaluationInterview call
 * SaveChanges themselves so that generated keys can be read back.
 */
using AutoMapper;
using Models.Base;
using Models.Recruitment;
using System;
using System.Collections.Generic;
using System.Linq;


using DALTATOArchitectureBase.Paging;
using DALTATOArchitectureBase.ExtensionMethods;
namespace DAL.Recruitment.Repositories
{
    public class PersonalInterviewStagesRepository : IPersonalInterviewStagesRepository
    {
        /// <summary>
        /// Every method works against this one context, so changes staged by several calls are
        /// saved together by one later SaveChanges.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public PersonalInterviewStagesRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        public PersonalInterviewStagesModel GetById(int id, Languages languageId)
        {
            return Mapper.Map<Rec_PersonalInterviewStages, PersonalInterviewStagesModel>(_context.Rec_PersonalInterviewStages.FirstOrDefault(p => p.PersonalInterviewStageCode == id));
        }

        public IEnumerable<PersonalInterviewStagesModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_PersonalInterviewStages>, IEnumerable<PersonalInterviewStagesModel>>(_context.Rec_PersonalInterviewStages.ToList());
        }

        public PagingResult<PersonalInterviewStagesModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_PersonalInterviewStages>, PagingResult<PersonalInterviewStagesModel>>(_context.Rec_PersonalInterviewStages.ToPagingResult(pagingRequest));
        }

        public PagingResult<PersonalInterviewStagesModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // WhereIf adds the filter only when quick search is on and the text is non-empty;
            // otherwise all stages are paged. A row matches if any of Arabic_Name, Name or Subject
            // contains the text, e.g. "tech" matches Name "Technical".
            return Mapper.Map<PagingResult<Rec_PersonalInterviewStages>, PagingResult<PersonalInterviewStagesModel>>(_context.Rec_PersonalInterviewStages.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) ||
            p.Name.Contains(quickSearch.SrchQuickSearch) || p.Subject.Contains(quickSearch.SrchQuickSearch)).ToPagingResult(pagingRequest));
        }

        public void Add(PersonalInterviewStagesModel entityModel)
        {
            var editedrec_PersonalInterviewStages = Mapper.Map<PersonalInterviewStagesModel, Rec_PersonalInterviewStages>(entityModel);
            _context.Rec_PersonalInterviewStages.Add(editedrec_PersonalInterviewStages);
        }

        public void Edit(PersonalInterviewStagesModel entityModel)
        {
            // Single throws when no stage, or more than one, has this code, so editing a missing
            // code fails here rather than adding a row.
            var oldEntity = _context.Rec_PersonalInterviewStages.Single(p => p.PersonalInterviewStageCode == entityModel.PersonalInterviewStageCode);
            // SetValues copies the model's properties that match the entity's by name onto the
            // tracked entity, and EF marks as modified those whose values changed; nothing is
            // written until the caller saves.
            _context.Entry(oldEntity).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var entity = _context.Rec_PersonalInterviewStages.Find(id);
            _context.Rec_PersonalInterviewStages.Remove(entity);
        }

        public bool IsInterviewStageExistinRecruitJobs(int id)
        {
            // Two tables can reference a stage; the second is queried only when the first has no
            // match. E.g. a stage used only by foreign job stages gives false here, then true
            // below.
            bool isExist = _context.Rec_RecruitJobStages.Any(p => p.PersonalInterviewStageCode == id);
            return isExist == true ? isExist : _context.Rec_ForeignerJobStages.Any(p => p.PersonalInterviewStageCode == id);
        }
        /// <summary>
        /// Returns the Arabic name when the language is Arabic and Name otherwise, or null when no
        /// stage has the code.
        /// </summary>
        public string GetPersonalInterviewStageName(int personalInterviewStageCode, Languages currentLanguage)
        {
            return _context.Rec_PersonalInterviewStages
                .Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode)
                .Select(p => currentLanguage == Languages.Arabic ? p.Arabic_Name : p.Name)
                .FirstOrDefault();
        }
        /// <summary>
        /// A null parameterTypeCode skips the type filter, so every parameter linked to the stage
        /// is returned; a value keeps only parameters of that type.
        /// </summary>
        public List<EvaluationParameterModel> GetEvaluationInterviewStage(Languages languageId, int? parameterTypeCode, int personalInterviewStageCode)
        {
            return _context.Rec_EvaluationInterviewStage
                .Where(p => parameterTypeCode.HasValue == false || p.Rec_EvaluationParameter.ParameterTypeCode == parameterTypeCode)
            .Where(p => p.PersonalInterviewStageCode == personalInterviewStageCode)
            .Select(p => new EvaluationParameterModel
            {
                EvaluationInterviewStageCode = p.EvaluationInterviewStageCode,
                MaxValueDegree = p.Rec_EvaluationParameter.MaxValueDegree,
                EvaluationParameterCode = p.EvaluationParameterCode,
                ParameterTypeCode = p.Rec_EvaluationParameter.ParameterTypeCode,
                Name = p.Rec_EvaluationParameter.Name,
                Arabic_Name = p.Rec_EvaluationParameter.Arabic_Name,
                ParameterName = languageId == Languages.Arabic ? p.Rec_EvaluationParameter.Arabic_Name : p.Rec_EvaluationParameter.Name,
                IsActive = p.Rec_EvaluationParameter.IsActive,
                EvaluationParameterChoice = p.Rec_EvaluationParameter.Rec_EvaluationParameterChoice.Select(x=> new EvaluationParameterChoiceModel
                {
                    EvaluationParameterChoiceCode = x.EvaluationParameterChoiceCode,
                    Description = x.Description,
                    IsTrue = x.IsTrue
                }).ToList()
            }).ToList();
        }


        /// <summary>
        /// Stages follow the job's StepNumber order; only the stage code and the two names are
        /// filled on each model.
        /// </summary>
        public IEnumerable<PersonalInterviewStagesModel> GetJobApplyStages(Languages currentLanguage, int recruitJobCode)
        {
            return _context.Rec_RecruitJobStages.Where(p => p.RecruitJobCode == recruitJobCode).OrderBy(p => p.StepNumber).Select(p => new PersonalInterviewStagesModel
            {
                PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                Name = p.Rec_PersonalInterviewStages.Name,
                Arabic_Name = p.Rec_PersonalInterviewStages.Arabic_Name,
            }).ToList();
        }


        /// <summary>
        /// Saving here makes the database generate the keys, which are then read back from the
        /// mapped entities into the out list in input order. The return value is the SaveChanges
        /// result, which also counts any other pending changes on the context.
        /// </summary>
        public int AddLstEvaluationInterview(List<EvaluationInterviewStageModel> lstEvaluationInterviewStage, out List<int> evaluationInterviewStageCodes)
        {
            var newListNof_stages = Mapper.Map<IEnumerable<EvaluationInterviewStageModel>, IEnumerable<Rec_EvaluationInterviewStage>>(lstEvaluationInterviewStage);
            _context.Rec_EvaluationInterviewStage.AddRange(newListNof_stages);
            var result = _context.SaveChanges();
            evaluationInterviewStageCodes = newListNof_stages.Select(p => p.EvaluationInterviewStageCode).ToList();
            return result;
        }
        public void RemoveEvaluationInterviewStage(int id)
        {
            var entity = _context.Rec_EvaluationInterviewStage.Find(id);
            _context.Rec_EvaluationInterviewStage.Remove(entity);
        }

        /// <summary>
        /// The code list becomes a membership test in the query; an empty list gives an empty
        /// result.
        /// </summary>
        public List<EvaluationInterviewStageModel> GetByIdz(List<int> evaluationInterviewStageCodes)
        {
            return Mapper.Map<List<Rec_EvaluationInterviewStage>, List<EvaluationInterviewStageModel>>(_context.Rec_EvaluationInterviewStage.Where(p => evaluationInterviewStageCodes.Contains(p.EvaluationInterviewStageCode)).ToList());
        }

        public EvaluationInterviewStageModel GetEvaluationInterviewStageId(int evaluationInterviewStageCode)
        {
            // Mapper receives null when no row matches the code.
            return Mapper.Map<Rec_EvaluationInterviewStage, EvaluationInterviewStageModel>(_context.Rec_EvaluationInterviewStage.FirstOrDefault(p => p.EvaluationInterviewStageCode == evaluationInterviewStageCode));
        }

        /// <summary>
        /// Saves right away so the generated key can be copied back onto the caller's model; the
        /// return value is the SaveChanges result, not the new key.
        /// </summary>
        public int AddWithIdentity(PersonalInterviewStagesModel entityModel)
        {
            var editedrec_PersonalInterviewStages = Mapper.Map<PersonalInterviewStagesModel, Rec_PersonalInterviewStages>(entityModel);
            _context.Rec_PersonalInterviewStages.Add(editedrec_PersonalInterviewStages);
            var result = _context.SaveChanges();
            entityModel.PersonalInterviewStageCode = editedrec_PersonalInterviewStages.PersonalInterviewStageCode;
            return result;
        }

        public void AddRange(IEnumerable<PersonalInterviewStagesModel> entitiesModels)
        {
            var entities = Mapper.Map<IEnumerable<PersonalInterviewStagesModel>, IEnumerable<Rec_PersonalInterviewStages>>(entitiesModels);
            _context.Rec_PersonalInterviewStages.AddRange(entities);
        }

        public void RemoveRange(IEnumerable<PersonalInterviewStagesModel> entitiesModels)
        {
            // Entities are loaded again by code, so only model codes are used; codes with no row
            // are skipped without error.
            var codes = entitiesModels.Select(p => p.PersonalInterviewStageCode).ToList();
            var entities = _context.Rec_PersonalInterviewStages.Where(p => codes.Contains(p.PersonalInterviewStageCode)).ToList();
            _context.Rec_PersonalInterviewStages.RemoveRange(entities);
        }
    }
}
