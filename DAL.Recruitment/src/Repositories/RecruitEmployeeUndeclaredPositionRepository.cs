/*
 * Stores and reads the undeclared positions linked to recruit employees; each row pairs a
 * RecruitEmployeeCode with a PositionCode and an IsAppliedForJob flag. Lookups by key, by employee
 * and position, and over the whole table map entities to RecruitEmployeeUndeclaredPositionModel
 * with the static AutoMapper mapper. The per-employee list projects in the query and attaches a
 * matching recruit job code. Add, AddRange, Edit and Remove stay pending until SaveChanges, while
 * AddWithIdentity saves at once and copies the new key back.
 */
using Models.Base;
using Models.Dashboard;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Linq.Expressions;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeUndeclaredPositionRepository : IRecruitEmployeeUndeclaredPositionRepository

    {
        private readonly RecruitmentEntities _context;

        public RecruitEmployeeUndeclaredPositionRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        /// <summary>
        /// Find checks tracked entities first and returns null when no row has the key.
        /// </summary>
        public Models.Recruitment.RecruitEmployeeUndeclaredPositionModel GetById(int id, Languages languageId)
        {
            return AutoMapper.Mapper
                .Map<Rec_RecruitEmployeeUndeclaredPosition, RecruitEmployeeUndeclaredPositionModel>(
                    _context.Rec_RecruitEmployeeUndeclaredPosition.Find(id));
        }

        public void Add(RecruitEmployeeUndeclaredPositionModel entityModel)
        {
            var p = AutoMapper.Mapper.Map<RecruitEmployeeUndeclaredPositionModel, Rec_RecruitEmployeeUndeclaredPosition>(entityModel);
            _context.Rec_RecruitEmployeeUndeclaredPosition.Add(p);
        }

        public void Edit(RecruitEmployeeUndeclaredPositionModel entityModel)
        {
            var p = _context.Rec_RecruitEmployeeUndeclaredPosition
                .Find(entityModel.RecruitEmployeeUndeclaredPositionCode);

            // A missing key leaves p null, and Entry then throws. Otherwise model properties with
            // matching names overwrite the entity's current values.
            _context.Entry(p).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var p = _context.Rec_RecruitEmployeeUndeclaredPosition
               .Find(id);

            // This only marks the row deleted. If no row has the id, Remove throws.
            _context.Rec_RecruitEmployeeUndeclaredPosition.Remove(p);
        }

        public RecruitEmployeeUndeclaredPositionModel GetUndeclaredPositionByEmployeeCode(int recruitEmployeeCode,string positionCode)
        {
            // Returns the first row whose employee and position both match, whatever its
            // IsAppliedForJob value.
            return AutoMapper.Mapper.Map<Rec_RecruitEmployeeUndeclaredPosition, RecruitEmployeeUndeclaredPositionModel>(_context.Rec_RecruitEmployeeUndeclaredPosition
                .FirstOrDefault(p => p.RecruitEmployeeCode == recruitEmployeeCode && p.PositionCode == positionCode));
        }

        public IEnumerable<RecruitEmployeeUndeclaredPositionModel> GetAll(Languages languageId, int employeeCode)
        {
            // Position names follow languageId, using Arabic only for Arabic. RecruitJobCode is
            // the code of the first Rec_RecruitJob row with the same PositionCode, or null when
            // none exists: position P1 with a job coded 7 gives 7, and a position with no job
            // gives null.
            return _context.Rec_RecruitEmployeeUndeclaredPosition
                .Where(p => p.RecruitEmployeeCode == employeeCode)
                .Select(p => new RecruitEmployeeUndeclaredPositionModel
                {
                    RecruitEmployeeUndeclaredPositionCode = p.RecruitEmployeeUndeclaredPositionCode, RecruitEmployeeCode = p.RecruitEmployeeCode,
                    PositionCode = p.PositionCode,
                    PositionName = languageId == Languages.Arabic ? p.Position.Arabic_Name : p.Position.Name,
                    RecruitJobCode = _context.Rec_RecruitJob.FirstOrDefault(x=>x.PositionCode==p.PositionCode) != null ? (int?)_context.Rec_RecruitJob.FirstOrDefault(x => x.PositionCode == p.PositionCode).RecruitJobCode : null,
                    IsAppliedForJob = p.IsAppliedForJob
                }).ToList();
        }

        public int AddWithIdentity(RecruitEmployeeUndeclaredPositionModel entityModel)
        {
            var p = AutoMapper.Mapper.Map<RecruitEmployeeUndeclaredPositionModel, Rec_RecruitEmployeeUndeclaredPosition>(entityModel);
            _context.Rec_RecruitEmployeeUndeclaredPosition.Add(p);
            // SaveChanges writes every pending change on the shared context, so res counts all of
            // them. The generated key is then copied into the caller's model.
            var res = _context.SaveChanges();
            entityModel.RecruitEmployeeUndeclaredPositionCode = p.RecruitEmployeeUndeclaredPositionCode;
            return res;
        }

        public RecruitEmployeeUndeclaredPositionModel GetAllRecruitEmployeeUndeclare(string positionCode, int recruitEmployeeCode)
        {
            // Takes position first and employee second, the reverse order of
            // GetUndeclaredPositionByEmployeeCode. Only a row not yet applied for matches, so once
            // IsAppliedForJob is true for that pair this finds no row.
            return AutoMapper.Mapper.Map<Rec_RecruitEmployeeUndeclaredPosition, RecruitEmployeeUndeclaredPositionModel>(_context.Rec_RecruitEmployeeUndeclaredPosition.Where(x=> x.PositionCode== positionCode && x.RecruitEmployeeCode==recruitEmployeeCode && x.IsAppliedForJob==false).FirstOrDefault());
        }

        public IEnumerable<RecruitEmployeeUndeclaredPositionModel> GetAll(Languages languageId)
        {
            return AutoMapper.Mapper.Map<IEnumerable<Rec_RecruitEmployeeUndeclaredPosition>, IEnumerable<RecruitEmployeeUndeclaredPositionModel>>(_context.Rec_RecruitEmployeeUndeclaredPosition.ToList());
        }

        public PagingResult<RecruitEmployeeUndeclaredPositionModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            // Paging is applied to the entities before the whole paged result is mapped to models.
            return AutoMapper.Mapper.Map<PagingResult<Rec_RecruitEmployeeUndeclaredPosition>, PagingResult<RecruitEmployeeUndeclaredPositionModel>>(_context.Rec_RecruitEmployeeUndeclaredPosition.ToPagingResult(pagingRequest));
        }

        public void AddRange(IEnumerable<RecruitEmployeeUndeclaredPositionModel> entitiesModels)
        {
            _context.Rec_RecruitEmployeeUndeclaredPosition.AddRange(AutoMapper.Mapper.Map<IEnumerable<RecruitEmployeeUndeclaredPositionModel>, IEnumerable<Rec_RecruitEmployeeUndeclaredPosition>>(entitiesModels));
        }
    }
}
