/*
 * Handles CRUD for job types on an injected Entity Framework context, mapping between Rec_JobType
 * entities and JobTypeModel with AutoMapper. Only AddWithIdentity saves; the other write methods
 * stage changes. IsJobTypeExistInJobs reports whether any recruit job still uses a type.
 */
using System.Linq;
using DALTATOArchitectureBase.Paging;
using AutoMapper;
using System.Collections.Generic;
using Models.Recruitment;
using Models.Base;
using System.Data.Entity;
using System;
using DALTATOArchitectureBase.ExtensionMethods;

namespace DAL.Recruitment.Repositories
{
    public class JobTypeRepository : IJobTypeRepository
    {
        #region Constructors...

        private readonly RecruitmentEntities _context;

        public JobTypeRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        #endregion Constructors...

        #region IRecruitmentRepository...
        public JobTypeModel GetById(int id, Languages languageId)
        {
            // FirstOrDefault yields a null entity when no type has the code.
            return Mapper.Map<Rec_JobType, JobTypeModel>(_context.Rec_JobType.FirstOrDefault(p => p.JobTypeCode == id));
        }
        public IEnumerable<JobTypeModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_JobType>, IEnumerable<JobTypeModel>>(_context.Rec_JobType.ToList());
        }
        public PagingResult<JobTypeModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_JobType>, PagingResult<JobTypeModel>>(
                _context.Rec_JobType.ToPagingResult(pagingRequest));
        }
        public PagingResult<JobTypeModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // The filter applies only when quick search is on and the text is non-empty, matching
            // a substring of Arabic_Name or Name; otherwise every type is paged.
            return Mapper.Map<PagingResult<Rec_JobType>, PagingResult<JobTypeModel>>(
                _context.Rec_JobType.WhereIf(
                                        quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                                        p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch)
                ).ToPagingResult(pagingRequest));
        }
        public void Add(JobTypeModel entityModel)
        {
            var jobType = Mapper.Map<JobTypeModel, Rec_JobType>(entityModel);

            _context.Rec_JobType.Add(jobType);
        }
        public void AddRange(IEnumerable<JobTypeModel> entitiesModel)
        {
            var jobType = Mapper.Map<IEnumerable<JobTypeModel>, IEnumerable<Rec_JobType>>(entitiesModel);

            _context.Rec_JobType.AddRange(jobType);
        }
        public void Edit(JobTypeModel entityModel)
        {
            var jobType = _context.Rec_JobType.Single(p => p.JobTypeCode == entityModel.JobTypeCode);

            // Copies only the properties whose names match onto the tracked type; Single throws if
            // the code does not exist.
            _context.Entry(jobType).CurrentValues.SetValues(entityModel);
        }
        public void Remove(int id)
        {
            // Find uses the tracked entity if present, otherwise it queries the database.
            var jobType = _context.Rec_JobType.Find(id);

            if (_context.Entry(jobType).State == System.Data.Entity.EntityState.Detached)
            {
                _context.Rec_JobType.Attach(jobType);
            }
            _context.Rec_JobType.Remove(jobType);
        }
        public void RemoveRange(IEnumerable<JobTypeModel> entitiesModel)
        {
            // Builds new entity objects from the models instead of loading rows, so deletion is by
            // key alone.
            var jobType = Mapper.Map<IEnumerable<JobTypeModel>, IEnumerable<Rec_JobType>>(entitiesModel).ToList();

            foreach (var item in jobType)
            {
                // Untracked objects are attached so Remove can mark them deleted. EF throws on
                // Attach if the context already tracks another instance with the same key.
                if (_context.Entry(item).State == System.Data.Entity.EntityState.Detached)
                {
                    _context.Rec_JobType.Attach(item);
                }
            }
            _context.Rec_JobType.RemoveRange(jobType);
        }

        #endregion

        #region Extra Methods...

        public int IsJobTypeExistInJobs(int id)
        {
            // Returns -1 when any recruit job still references the type, otherwise 1.
            if (_context.Rec_RecruitJob.Any(p => p.JobTypeCode == id))
            {
                return -1;
            }

            return 1;
        }

        #endregion Extra Methods...

        public int AddWithIdentity(JobTypeModel entityModel)
        {
            var jobType = Mapper.Map<JobTypeModel, Rec_JobType>(entityModel);

            _context.Rec_JobType.Add(jobType);
            // SaveChanges commits everything pending on the context, so the count can include
            // other staged changes.
            int rowAffected = _context.SaveChanges();
            // The database-generated key is copied back so the caller's model carries the new
            // code.
            entityModel.JobTypeCode = jobType.JobTypeCode;
            return rowAffected;
        }
    }
}
