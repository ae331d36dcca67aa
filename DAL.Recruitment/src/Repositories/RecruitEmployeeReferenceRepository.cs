/*
 * Reads and stages writes of employee reference rows in the recruitment Entity Framework context,
 * converting between Rec_RecruitEmployeeReference entities and RecruitEmployeeReferenceModel with
 * the static AutoMapper mapper. Add, AddRange, Edit and Remove only change the context's tracked
 * state, so nothing reaches the database until SaveChanges runs on that same context.
 * AddWithIdentity differs because it saves at once so that it can return the generated key.
 */
using Models.Base;
using Models.Dashboard;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
   public class RecruitEmployeeReferenceRepository: IRecruitEmployeeReferenceRepository
    {
        /// <summary>
        /// The context comes from the caller and is neither created nor disposed here, so changes
        /// staged by several repositories on one instance are committed together.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public RecruitEmployeeReferenceRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        /// <summary>
        /// Find returns an entity the context already tracks without querying; otherwise it loads
        /// the row by key, or returns null when no row has that key.
        /// </summary>
        public Models.Recruitment.RecruitEmployeeReferenceModel GetById(int id, Languages languageId)
        {
            return AutoMapper.Mapper
                .Map<Rec_RecruitEmployeeReference, Models.Recruitment.RecruitEmployeeReferenceModel>(
                    _context.Rec_RecruitEmployeeReference.Find(id));
        }

        public void Add(Models.Recruitment.RecruitEmployeeReferenceModel entityModel)
        {
            var p = AutoMapper.Mapper.Map<Models.Recruitment.RecruitEmployeeReferenceModel, Rec_RecruitEmployeeReference>(entityModel);
            _context.Rec_RecruitEmployeeReference.Add(p);
        }

        public void Edit(Models.Recruitment.RecruitEmployeeReferenceModel entityModel)
        {
            var p = _context.Rec_RecruitEmployeeReference
                .Find(entityModel.RecruitEmployeeReferenceCode);

            // Copies each model property whose name matches an entity property onto the tracked
            // entity. A missing row leaves p null, and Entry then throws.
            _context.Entry(p).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var p = _context.Rec_RecruitEmployeeReference
               .Find(id);

            // This only marks the row deleted. If no row has the id, p is null and Remove throws.
            _context.Rec_RecruitEmployeeReference.Remove(p);
        }

        public Models.Recruitment.RecruitEmployeeReferenceModel GetReferenceByEmployeeCode(int employeeCode)
        {
            return AutoMapper.Mapper.Map<Rec_RecruitEmployeeReference, Models.Recruitment.RecruitEmployeeReferenceModel>(_context.Rec_RecruitEmployeeReference
                .FirstOrDefault(p => p.RecruitEmployeeCode == employeeCode));
        }

        public IEnumerable<Models.Recruitment.RecruitEmployeeReferenceModel> GetAll(Languages languageId, int employeeCode)
        {
            // The projection runs in the database and fills only the six listed fields, so the
            // other model properties keep their defaults.
            return _context.Rec_RecruitEmployeeReference
                .Where(p => p.RecruitEmployeeCode == employeeCode)
                .Select(p => new Models.Recruitment.RecruitEmployeeReferenceModel {RecruitEmployeeReferenceCode = p.RecruitEmployeeReferenceCode,RecruitEmployeeCode = p.RecruitEmployeeCode,ReferenceName = p.ReferenceName
                ,PhoneNumber = p.PhoneNumber,JobDescription = p.JobDescription,Email = p.Email
                })
                .ToList();
        }

        public int AddWithIdentity(Models.Recruitment.RecruitEmployeeReferenceModel entityModel)
        {
            var p = AutoMapper.Mapper.Map<Models.Recruitment.RecruitEmployeeReferenceModel, Rec_RecruitEmployeeReference>(entityModel);
            _context.Rec_RecruitEmployeeReference.Add(p);
            // SaveChanges flushes every pending change on the shared context, so res counts all
            // entries written, not just this row.
            var res = _context.SaveChanges();
            // After the insert, the entity holds the key the database generated; copying it back
            // lets the caller read the new code from its own model.
            entityModel.RecruitEmployeeReferenceCode = p.RecruitEmployeeReferenceCode;
            return res;
        }

        public IEnumerable<Models.Recruitment.RecruitEmployeeReferenceModel> GetAll(Languages languageId)
        {
            return AutoMapper.Mapper.Map<IEnumerable<Rec_RecruitEmployeeReference>, IEnumerable<Models.Recruitment.RecruitEmployeeReferenceModel>>(_context.Rec_RecruitEmployeeReference.ToList());
        }

        public PagingResult<Models.Recruitment.RecruitEmployeeReferenceModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return AutoMapper.Mapper.Map<PagingResult<Rec_RecruitEmployeeReference>, PagingResult<Models.Recruitment.RecruitEmployeeReferenceModel>>(_context.Rec_RecruitEmployeeReference.ToPagingResult(pagingRequest));
        }

        public void AddRange(IEnumerable<Models.Recruitment.RecruitEmployeeReferenceModel> entitiesModels)
        {
            _context.Rec_RecruitEmployeeReference.AddRange(AutoMapper.Mapper.Map<IEnumerable<Models.Recruitment.RecruitEmployeeReferenceModel>, IEnumerable<Rec_RecruitEmployeeReference>>(entitiesModels));
        }
    }
}
