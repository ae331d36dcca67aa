/*
 * Entity Framework repository for job categories, mapping between Rec_JobCategory rows and
 * JobCategoryModel with AutoMapper. Reads query the Rec_JobCategory set on the injected context.
 * Add, edit and remove only stage changes in that context, so they stay pending until SaveChanges
 * runs on it. AddWithIdentity is the one member here that calls SaveChanges itself, which also
 * writes any other pending changes in the same context. The languageId parameters are accepted for
 * the interface but not used by any query here.
 */
using AutoMapper;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class JobCategoryRepository : IJobCategoryRepository
    {
        /// <summary>
        /// Shared context for every member. Staged changes from one call are visible to, and saved
        /// by, later calls on the same instance.
        /// </summary>
        private readonly RecruitmentEntities _context;
        public JobCategoryRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        public JobCategoryModel GetById(int id, Languages languageId)
        {
            // FirstOrDefault yields null when no row has this code, and that null is what gets
            // passed to the mapper.
            return Mapper.Map<Rec_JobCategory, JobCategoryModel>(_context.Rec_JobCategory.FirstOrDefault(p => p.JobCategoryCode == id));
        }
        public IEnumerable<JobCategoryModel> GetAll(Languages languageId)
        {
            // ToList loads every category row before mapping, with no filter or paging.
            return Mapper.Map<IEnumerable<Rec_JobCategory>, IEnumerable<JobCategoryModel>>(_context.Rec_JobCategory.ToList());
        }
        public PagingResult<JobCategoryModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_JobCategory>, PagingResult<JobCategoryModel>>(_context.Rec_JobCategory.ToPagingResult(pagingRequest));
        }
        public PagingResult<JobCategoryModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // The WhereIf condition requires both the IsQuickSearch flag and non-empty search
            // text. The predicate matches rows whose Arabic_Name or Name contains that text; for
            // example, "Eng" matches a Name of "Engineering". A null quickSearch throws when its
            // properties are read.
            return Mapper.Map<PagingResult<Rec_JobCategory>, PagingResult<JobCategoryModel>>(
                               _context.Rec_JobCategory.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch),
                                          p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch)
                                          || p.Name.Contains(quickSearch.SrchQuickSearch)).ToPagingResult(pagingRequest));
        }
        public void Add(JobCategoryModel entityModel)
        {
            // The mapped entity is a new, untracked instance; Add marks it for insert, and its key
            // is only known after a save.
            var rec_JobCategory = Mapper.Map<JobCategoryModel, Rec_JobCategory>(entityModel);
            _context.Rec_JobCategory.Add(rec_JobCategory);
        }
        public void AddRange(IEnumerable<JobCategoryModel> entitiesModel)
        {
            var rec_JobCategory = Mapper.Map<IEnumerable<JobCategoryModel>, IEnumerable<Rec_JobCategory>>(entitiesModel);
            _context.Rec_JobCategory.AddRange(rec_JobCategory);
        }
        public void Edit(JobCategoryModel entityModel)
        {
            // Single throws if no row, or more than one row, has the model's code, so Edit fails
            // for unknown codes instead of inserting.
            var categoryModelInDb = _context.Rec_JobCategory.Single(p => p.JobCategoryCode == entityModel.JobCategoryCode);
            // SetValues copies the model's properties onto the tracked row by matching property
            // name, so only the properties whose values differ end up marked modified.
            _context.Entry(categoryModelInDb).CurrentValues.SetValues(entityModel);
        }
        public void Remove(int id)
        {
            // Find checks entities already tracked by the context before querying the database.
            Rec_JobCategory rec_JobCategory = _context.Rec_JobCategory.Find(id);
            // An entry in the Detached state is attached first so that Remove can mark it for
            // deletion.
            if (_context.Entry(rec_JobCategory).State == EntityState.Detached)
                _context.Rec_JobCategory.Attach(rec_JobCategory);
            _context.Rec_JobCategory.Remove(rec_JobCategory);
        }
        public void RemoveRange(IEnumerable<JobCategoryModel> entitiesModel)
        {
            // The mapped entities are new instances, so the tracked rows with the same codes are removed.
            var rec_JobCategory = Mapper.Map<IEnumerable<JobCategoryModel>, IEnumerable<Rec_JobCategory>>(entitiesModel);
            // Only the codes are kept, so the delete works from keys and does not rely on the
            // mapped instances being tracked.
            var codes = rec_JobCategory.Select(p => p.JobCategoryCode).ToList();
            // Loads the rows whose codes are in the list and marks them deleted. Codes with no
            // matching row are ignored; for example, codes 3 and 99 where only 3 exists remove one
            // row.
            _context.Rec_JobCategory.RemoveRange(_context.Rec_JobCategory.Where(p => codes.Contains(p.JobCategoryCode)).ToList());
        }

        public bool IsJobCategoryExistinJobs(int id)
        {
            // Usage is checked against the Positions set, so a category counts as in use once any
            // position row carries its code.
            return _context.Positions.Any(p => p.JobCategoryCode == id);
        }

        public int AddWithIdentity(JobCategoryModel entityModel)
        {
            var rec_JobCategory = Mapper.Map<JobCategoryModel, Rec_JobCategory>(entityModel);
            _context.Rec_JobCategory.Add(rec_JobCategory);
            // SaveChanges writes every pending change in the shared context and returns the number
            // of entries written. For example, it returns 1 when this insert is the only pending
            // change.
            var retVal = _context.SaveChanges();
            // After the save the database-generated key is on the entity, and it is copied back so
            // the caller's model carries the new code.
            entityModel.JobCategoryCode = rec_JobCategory.JobCategoryCode;
            return retVal;
        }
    }
}
