/*
 * Reads and writes candidate certificate rows through one RecruitmentEntities context passed in by
 * the caller, converting between entity and model with AutoMapper or an in-query projection. Add,
 * Edit and Remove only stage changes that the caller must save, while AddWithIdentity saves at
 * once to get the generated key.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeCertificateRepository : IRecruitEmployeeCertificateRepository
    {
        /// <summary>
        /// Owned by the caller; staged changes stay pending until SaveChanges runs on this same
        /// context.
        /// </summary>
        private readonly RecruitmentEntities _context;
        public RecruitEmployeeCertificateRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        public RecruitEmployeeCertificateModel GetById(int id, Languages languageId)
        {
            // Find checks the entities the context already tracks before it queries the database.
            return AutoMapper.Mapper.Map<Rec_RecruitEmployeeCertificate, RecruitEmployeeCertificateModel>(_context.Rec_RecruitEmployeeCertificate.Find(id));
        }

        public IEnumerable<RecruitEmployeeCertificateModel> GetAll(Languages languageId)
        {
            throw new System.NotImplementedException();
        }

        public void Add(RecruitEmployeeCertificateModel entityModel)
        {
            var item = AutoMapper.Mapper.Map<RecruitEmployeeCertificateModel, Rec_RecruitEmployeeCertificate>(entityModel);
            _context.Rec_RecruitEmployeeCertificate.Add(item);
        }

        public void AddRange(IEnumerable<RecruitEmployeeCertificateModel> entitiesModels)
        {
            throw new System.NotImplementedException();
        }
        public void Edit(RecruitEmployeeCertificateModel entityModel)
        {
            // SetValues copies each model property whose name matches an entity property onto the
            // tracked row, so the model must carry the key; nothing is written until SaveChanges.
            var item = _context.Rec_RecruitEmployeeCertificate.Find(entityModel.RecruitEmployeeCertificateCode);
            _context.Entry(item).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var item = _context.Rec_RecruitEmployeeCertificate.Find(id);
            _context.Rec_RecruitEmployeeCertificate.Remove(item);
        }

        public void RemoveRange(IEnumerable<RecruitEmployeeCertificateModel> entitiesModels)
        {
            throw new System.NotImplementedException();
        }

        public int AddWithIdentity(RecruitEmployeeCertificateModel entityModel)
        {
            var item = AutoMapper.Mapper.Map<RecruitEmployeeCertificateModel, Rec_RecruitEmployeeCertificate>(entityModel);
            _context.Rec_RecruitEmployeeCertificate.Add(item);
            // Saving commits every pending change on the shared context and fills in the generated
            // key, which is then copied into the caller's model; the returned value is the count
            // of entries written, not the key.
            var result = _context.SaveChanges();
            entityModel.RecruitEmployeeCertificateCode = item.RecruitEmployeeCertificateCode;
            return result;
        }

        public IEnumerable<RecruitEmployeeCertificateModel> GetAll(Languages languageId, int employeeCode)
        {
            // The projection runs inside the query, so only these columns are selected; ToList
            // runs it at once, and an employee with no certificates gets an empty list.
            return _context.Rec_RecruitEmployeeCertificate.Where(p => p.RecruitEmployeeCode == employeeCode).Select(p => new RecruitEmployeeCertificateModel()
            {
                RecruitEmployeeCertificateCode = p.RecruitEmployeeCertificateCode,
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                CertificateName = p.CertificateName,
                TillNow = p.TillNow,
                FromDate = p.FromDate,
                ToDate = p.ToDate,
                CertificateFilePath = p.CertificateFilePath

            }).ToList();
        }

        public PagingResult<RecruitEmployeeCertificateModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new System.NotImplementedException();
        }
    }
}
