/*
 * Handles CRUD for job roles on an injected Entity Framework context, mapping between Rec_JobRole
 * entities and JobRoleModel with AutoMapper. Only AddWithIdentity saves; the other write methods
 * stage changes for a caller to commit. IsJobRoleExistInJobs reports whether any recruit job still
 * uses a role.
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
    public class JobRoleRepository : IJobRoleRepository
    {
        #region Constructors...

        private readonly RecruitmentEntities _context;

        public JobRoleRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        #endregion Constructors...

        #region IRecruitmentRepository...
        public JobRoleModel GetById(int id, Languages languageId)
        {
            // FirstOrDefault yields a null entity when no role has the code.
            return Mapper.Map<Rec_JobRole, JobRoleModel>(_context.Rec_JobRole.FirstOrDefault(p => p.JobRoleCode == id));
        }
        public IEnumerable<JobRoleModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_JobRole>, IEnumerable<JobRoleModel>>(_context.Rec_JobRole.ToList());
        }
        public PagingResult<JobRoleModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_JobRole>, PagingResult<JobRoleModel>>(
                _context.Rec_JobRole.ToPagingResult(pagingRequest));
        }
        public PagingResult<JobRoleModel> GetAll(Languages languageId ,PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // The filter applies only when quick search is on and the text is non-empty, matching
            // a substring of either name, e.g. "Eng" matches Name "Engineer". Otherwise every role
            // is paged.
            return Mapper.Map<PagingResult<Rec_JobRole>, PagingResult<JobRoleModel>>(
                _context.Rec_JobRole.WhereIf(
                                        quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                                        p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch)
                ).ToPagingResult(pagingRequest));
        }
        public void Add(JobRoleModel entityModel)
        {
            var jobRole = Mapper.Map<JobRoleModel, Rec_JobRole>(entityModel);

            _context.Rec_JobRole.Add(jobRole);
        }
        public void AddRange(IEnumerable<JobRoleModel> entitiesModel)
        {
            var jobRoles = Mapper.Map<IEnumerable<JobRoleModel>, IEnumerable<Rec_JobRole>>(entitiesModel);

            _context.Rec_JobRole.AddRange(jobRoles);
        }
        public void Edit(JobRoleModel entityModel)
        {
            var jobRole = _context.Rec_JobRole.Single(p => p.JobRoleCode == entityModel.JobRoleCode);

            // Copies only the properties whose names match onto the tracked role; Single throws if
            // the code does not exist.
            _context.Entry(jobRole).CurrentValues.SetValues(entityModel);
        }
        public void Remove(int id)
        {
            // Find uses the tracked entity if present, otherwise it queries the database.
            var jobRole = _context.Rec_JobRole.Find(id);

            if (_context.Entry(jobRole).State == System.Data.Entity.EntityState.Detached)
            {
                _context.Rec_JobRole.Attach(jobRole);
            }
            _context.Rec_JobRole.Remove(jobRole);
        }
        public void RemoveRange(IEnumerable<JobRoleModel> entitiesModel)
        {
            var codes = entitiesModel.Select(p => p.JobRoleCode).ToList();
            // Loads all listed roles in one query; codes with no row are skipped silently.
            var jobRoles = _context.Rec_JobRole.Where(p => codes.Contains(p.JobRoleCode)).ToList();

            _context.Rec_JobRole.RemoveRange(jobRoles);
        }

        #endregion

        #region Extra Methods...

        public int IsJobRoleExistInJobs(int id)
        {
            // Returns -1 when any recruit job still references the role, otherwise 1.
            if (_context.Rec_RecruitJob.Any(p => p.JobRoleCode == id))
            {
                return -1;
            }

            return 1;
        }

        #endregion Extra Methods...

        public int AddWithIdentity(JobRoleModel entityModel)
        {
            var jobRole = Mapper.Map<JobRoleModel, Rec_JobRole>(entityModel);

            _context.Rec_JobRole.Add(jobRole);
            // SaveChanges commits everything pending on the context, so the count can include
            // other staged changes.
            int rowAffected = _context.SaveChanges();
            // The new identity, set on the entity by the save, is copied back to the caller's
            // model.
            entityModel.JobRoleCode = jobRole.JobRoleCode;
            return rowAffected;
        }
    }
    }
