/*
 * Reads and writes candidate training rows through a RecruitmentEntities context owned by the
 * caller. GetById and the add methods convert with AutoMapper, Edit copies model values onto the
 * tracked entity, and the per-employee GetAll projects columns directly in the query. Only
 * AddWithIdentity saves; the other writes wait for the caller's SaveChanges.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeTrainingRepository : IRecruitEmployeeTrainingRepository
    {
        private readonly RecruitmentEntities _context;
        public RecruitEmployeeTrainingRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        public RecruitEmployeeTrainingModel GetById(int id, Languages languageId)
        {
            // Find looks among tracked entities before querying, and AutoMapper maps the row it
            // finds to the model.
            return AutoMapper.Mapper.Map<Rec_RecruitEmployeeTraining, RecruitEmployeeTrainingModel>(_context.Rec_RecruitEmployeeTraining.Find(id));
        }

        public IEnumerable<RecruitEmployeeTrainingModel> GetAll(Languages languageId)
        {
            throw new System.NotImplementedException();
        }

        public void Add(RecruitEmployeeTrainingModel entityModel)
        {
            var item = AutoMapper.Mapper.Map<RecruitEmployeeTrainingModel, Rec_RecruitEmployeeTraining>(entityModel);
            _context.Rec_RecruitEmployeeTraining.Add(item);
        }

        public void AddRange(IEnumerable<RecruitEmployeeTrainingModel> entitiesModels)
        {
            throw new System.NotImplementedException();
        }
        public void Edit(RecruitEmployeeTrainingModel entityModel)
        {
            var item = _context.Rec_RecruitEmployeeTraining.Find(entityModel.RecruitEmployeeTrainingCode);
            // Matching is by property name, so only model properties that share a name with the
            // entity are copied.
            _context.Entry(item).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var item = _context.Rec_RecruitEmployeeTraining.Find(id);
            // Marks the row deleted in the context; the database delete happens on the next
            // SaveChanges.
            _context.Rec_RecruitEmployeeTraining.Remove(item);
        }

        public void RemoveRange(IEnumerable<RecruitEmployeeTrainingModel> entitiesModels)
        {
            throw new System.NotImplementedException();
        }

        public int AddWithIdentity(RecruitEmployeeTrainingModel entityModel)
        {
            var item = AutoMapper.Mapper.Map<RecruitEmployeeTrainingModel, Rec_RecruitEmployeeTraining>(entityModel);
            _context.Rec_RecruitEmployeeTraining.Add(item);
            // This save also commits anything else pending on the shared context; afterwards the
            // entity holds the database-generated key, which the next line copies to the model.
            // For example, a new row saved alone returns 1 and the model's code is set.
            var result = _context.SaveChanges();
            entityModel.RecruitEmployeeTrainingCode = item.RecruitEmployeeTrainingCode;
            return result;
        }

        public IEnumerable<RecruitEmployeeTrainingModel> GetAll(Languages languageId, int employeeCode)
        {
            // ToList materializes the projection right away, so the list stays usable after the
            // context is disposed; training for an unknown employee gives an empty list.
            return _context.Rec_RecruitEmployeeTraining.Where(p => p.RecruitEmployeeCode == employeeCode).Select(p => new RecruitEmployeeTrainingModel()
            {
                RecruitEmployeeTrainingCode = p.RecruitEmployeeTrainingCode,
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                TrainingCompanyName = p.TrainingCompanyName,
                TrainingAddress = p.TrainingAddress,
                TrainingHours = p.TrainingHours,
                FromDate = p.FromDate,
                ToDate = p.ToDate,
                CertificateFilePath = p.CertificateFilePath

            }).ToList();
        }

        public PagingResult<RecruitEmployeeTrainingModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new System.NotImplementedException();
        }
    }
}
