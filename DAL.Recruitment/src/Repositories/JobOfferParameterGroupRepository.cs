/*
 * Stores job offer parameter groups through the shared RecruitmentEntities context, mapping
 * between Rec_JobOfferParameterGroup and JobOfferParameterGroupModel with AutoMapper. Reads return
 * mapped models, either plain or paged with an optional name search. Add, AddRange, Edit, Remove
 * and RemoveRange only stage changes for a later SaveChanges; AddWithIdentity saves at once so it
 * can return the generated code. IsJobOfferParameterGroupExistInJobs reports whether any job offer
 * parameter points at a group.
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
    public class JobOfferParameterGroupRepository : IJobOfferParameterGroupRepository
    {
        #region Fields
        private readonly RecruitmentEntities _context;
        #endregion

        #region Constructors
        public JobOfferParameterGroupRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        #endregion

        #region Methods
        public JobOfferParameterGroupModel GetById(int id, Languages languageId)
        {
            // FirstOrDefault gives null when no group has the id, and that null is what gets
            // mapped.
            return AutoMapper.Mapper.Map<Rec_JobOfferParameterGroup, JobOfferParameterGroupModel>(_context.Rec_JobOfferParameterGroup.FirstOrDefault(p => p.JobOfferParameterGroupCode == id));
        }

        public IEnumerable<JobOfferParameterGroupModel> GetAll(Languages languageId)
        {
            return AutoMapper.Mapper.Map<IEnumerable<Rec_JobOfferParameterGroup>, IEnumerable<JobOfferParameterGroupModel>>(_context.Rec_JobOfferParameterGroup.ToList());
        }

        public PagingResult<JobOfferParameterGroupModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return AutoMapper.Mapper.Map<PagingResult<Rec_JobOfferParameterGroup>, PagingResult<JobOfferParameterGroupModel>>(_context.Rec_JobOfferParameterGroup.ToPagingResult(pagingRequest));
        }

        public PagingResult<JobOfferParameterGroupModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // The Arabic_Name or Name substring filter is passed on only when quick search is on
            // and the search text is not empty.
            return AutoMapper.Mapper.Map<PagingResult<Rec_JobOfferParameterGroup>, PagingResult<JobOfferParameterGroupModel>>(_context.Rec_JobOfferParameterGroup.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch)).ToPagingResult(pagingRequest));
        }

        public void Add(JobOfferParameterGroupModel entityModel)
        {
            Rec_JobOfferParameterGroup itemdb = AutoMapper.Mapper.Map<JobOfferParameterGroupModel, Rec_JobOfferParameterGroup>(entityModel);
            _context.Rec_JobOfferParameterGroup.Add(itemdb);
        }

        public void AddRange(IEnumerable<JobOfferParameterGroupModel> entitiesModel)
        {
            // The whole model sequence is mapped in one call and added as a batch.
            IEnumerable<Rec_JobOfferParameterGroup> itemdb = AutoMapper.Mapper.Map<IEnumerable<JobOfferParameterGroupModel>, IEnumerable<Rec_JobOfferParameterGroup>>(entitiesModel);
            _context.Rec_JobOfferParameterGroup.AddRange(itemdb);
        }

        public void Edit(JobOfferParameterGroupModel entityModel)
        {
            // Single throws if no row, or more than one, has the code. SetValues then copies the
            // model's values onto the tracked row by property name.
            Rec_JobOfferParameterGroup itemdbToModified = _context.Rec_JobOfferParameterGroup.Single(p => p.JobOfferParameterGroupCode == entityModel.JobOfferParameterGroupCode);
          
            _context.Entry(itemdbToModified).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            Rec_JobOfferParameterGroup entityToDelete = _context.Rec_JobOfferParameterGroup.Find(id);
            // Remove needs a tracked entity, so an instance still detached is attached first and
            // then marked deleted.
            if (_context.Entry(entityToDelete).State == EntityState.Detached)
            {
                _context.Rec_JobOfferParameterGroup.Attach(entityToDelete);
            }

                _context.Rec_JobOfferParameterGroup.Remove(entityToDelete);

        }

        public void RemoveRange(IEnumerable<JobOfferParameterGroupModel> entitiesModel)
        {
            IEnumerable<Rec_JobOfferParameterGroup> itemsdb = AutoMapper.Mapper.Map<IEnumerable<JobOfferParameterGroupModel>, IEnumerable<Rec_JobOfferParameterGroup>>(entitiesModel);
            // The mapped groups are new, untracked objects, so they are attached before removal.
            foreach (Rec_JobOfferParameterGroup item in itemsdb)
            {
                // Only instances that are still detached are attached. RemoveRange then marks
                // every item in the sequence as deleted.
                if (_context.Entry(item).State == EntityState.Detached)
                {
                    _context.Rec_JobOfferParameterGroup.Attach(item);
                }
            }
            _context.Rec_JobOfferParameterGroup.RemoveRange(itemsdb);
        }

        public int IsJobOfferParameterGroupExistInJobs(int id)
        {
            // Returns -1 when at least one job offer parameter refers to the group and 1 when none
            // does; e.g. a group with code 4 used by two parameters gives -1.
            if (_context.Rec_JobOfferParameter.Any(p =>  p.JobOfferParameterGroupCode == id))
            {
                return -1;
            }

            return 1;
        }

        public int AddWithIdentity(JobOfferParameterGroupModel entityModel)
        {
            Rec_JobOfferParameterGroup itemdb = AutoMapper.Mapper.Map<JobOfferParameterGroupModel, Rec_JobOfferParameterGroup>(entityModel);
            _context.Rec_JobOfferParameterGroup.Add(itemdb);
            // SaveChanges commits all pending changes in the context and fills the generated key
            // on itemdb, which is copied back to the model. res is the number of entries written.
            int res = _context.SaveChanges();
            entityModel.JobOfferParameterGroupCode = itemdb.JobOfferParameterGroupCode;

            return res;
        }
        #endregion
    }
}
