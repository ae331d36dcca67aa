/*
 * Reads and writes candidate skill rows through a caller-supplied RecruitmentEntities context,
 * mapping entities to models with AutoMapper or an in-query projection. Add, Edit and Remove leave
 * changes pending for the caller to save, while AddWithIdentity saves immediately so the new key
 * can be returned through the model.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeSkillRepository : IRecruitEmployeeSkillRepository
    {
        /// <summary>
        /// Every method stages its changes on this one context, so a single SaveChanges by the
        /// caller commits them together.
        /// </summary>
        private readonly RecruitmentEntities _context;
        public RecruitEmployeeSkillRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        public RecruitEmployeeSkillModel GetById(int id, Languages languageId)
        {
            return AutoMapper.Mapper.Map<Rec_RecruitEmployeeSkill, RecruitEmployeeSkillModel>(_context.Rec_RecruitEmployeeSkill.Find(id));
        }

        public IEnumerable<RecruitEmployeeSkillModel> GetAll(Languages languageId)
        {
            throw new System.NotImplementedException();
        }

        public void Add(RecruitEmployeeSkillModel entityModel)
        {
            var item = AutoMapper.Mapper.Map<RecruitEmployeeSkillModel, Rec_RecruitEmployeeSkill>(entityModel);
            _context.Rec_RecruitEmployeeSkill.Add(item);
        }

        public void AddRange(IEnumerable<RecruitEmployeeSkillModel> entitiesModels)
        {
            throw new System.NotImplementedException();
        }
        public void Edit(RecruitEmployeeSkillModel entityModel)
        {
            // The key from the model locates the tracked row, and SetValues then overwrites its
            // matching-name properties with the model's values.
            var item = _context.Rec_RecruitEmployeeSkill.Find(entityModel.RecruitEmployeeSkillCode);
            _context.Entry(item).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var item = _context.Rec_RecruitEmployeeSkill.Find(id);
            _context.Rec_RecruitEmployeeSkill.Remove(item);
        }

        public void RemoveRange(IEnumerable<RecruitEmployeeSkillModel> entitiesModels)
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<RecruitEmployeeSkillModel> GetAll(Languages languageId, int employeeCode)
        {
            // The level name comes through the Rec_SkillLevel navigation: Arabic selects
            // Arabic_Name and any other language selects Name, decided in the generated SQL
            // because languageId is captured as a parameter; an employee with no skills yields an
            // empty list.
            return _context.Rec_RecruitEmployeeSkill.Where(p => p.RecruitEmployeeCode == employeeCode).Select(p => new RecruitEmployeeSkillModel()
            {
                RecruitEmployeeSkillCode = p.RecruitEmployeeSkillCode,
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                SkillLevelCode = p.SkillLevelCode,
                SkillLevelName = languageId == Languages.Arabic ? p.Rec_SkillLevel.Arabic_Name : p.Rec_SkillLevel.Name,
                SkillName = p.SkillName
            }).ToList();

        }

        public int AddWithIdentity(RecruitEmployeeSkillModel entityModel)
        {
            var item = AutoMapper.Mapper.Map<RecruitEmployeeSkillModel, Rec_RecruitEmployeeSkill>(entityModel);
            _context.Rec_RecruitEmployeeSkill.Add(item);
            // Returns the number of entries SaveChanges wrote, not the new key; the key reaches
            // the caller through the model's RecruitEmployeeSkillCode.
            var result = _context.SaveChanges();
            entityModel.RecruitEmployeeSkillCode = item.RecruitEmployeeSkillCode;

            return result;
        }

        public PagingResult<RecruitEmployeeSkillModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new System.NotImplementedException();
        }
    }
}
