/*
 * Reads and writes Rec_RecruitRequiredFiles rows through the shared RecruitmentEntities context,
 * converting them to and from RecruitRequiredFileModel with AutoMapper. Reads return mapped
 * models, optionally paged and searched. Add, AddRange, Edit, Remove and RemoveRange only stage
 * changes for a later SaveChanges. AddWithIdentity saves immediately so the generated code can be
 * written back into the model.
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
    public class RecruitRequiredFileRepository : IRecruitRequiredFileRepository
    {
        #region Fields
        private readonly RecruitmentEntities _context;
        #endregion

        #region Constructors
        public RecruitRequiredFileRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        #endregion

        #region Methods
        public RecruitRequiredFileModel GetById(int id, Languages languageId)
        {
            // Gives the mapped row with the given code; when none matches, FirstOrDefault's null
            // is what gets mapped.
            return AutoMapper.Mapper.Map<Rec_RecruitRequiredFiles, RecruitRequiredFileModel>(_context.Rec_RecruitRequiredFiles.FirstOrDefault(p => p.RecruitRequiredFileCode == id));
        }

        public IEnumerable<RecruitRequiredFileModel> GetAll(Languages languageId)
        {
            return AutoMapper.Mapper.Map<IEnumerable<Rec_RecruitRequiredFiles>, IEnumerable<RecruitRequiredFileModel>>(_context.Rec_RecruitRequiredFiles.ToList());
        }

        public PagingResult<RecruitRequiredFileModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return AutoMapper.Mapper.Map<PagingResult<Rec_RecruitRequiredFiles>, PagingResult<RecruitRequiredFileModel>>(_context.Rec_RecruitRequiredFiles.ToPagingResult(pagingRequest));
        }

        public PagingResult<RecruitRequiredFileModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // Besides Arabic_Name and Name, the quick search also matches Description, and it is
            // used only when enabled with non-empty text. For example, "passport" matches a row
            // whose Description contains that word.
            return AutoMapper.Mapper.Map<PagingResult<Rec_RecruitRequiredFiles>, PagingResult<RecruitRequiredFileModel>>(_context.Rec_RecruitRequiredFiles.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch) || p.Description.Contains(quickSearch.SrchQuickSearch)).ToPagingResult(pagingRequest));
        }

        public void Add(RecruitRequiredFileModel entityModel)
        {
            Rec_RecruitRequiredFiles itemdb = AutoMapper.Mapper.Map<RecruitRequiredFileModel, Rec_RecruitRequiredFiles>(entityModel);
            _context.Rec_RecruitRequiredFiles.Add(itemdb);
        }

        public void AddRange(IEnumerable<RecruitRequiredFileModel> entitiesModel)
        {
            IEnumerable<Rec_RecruitRequiredFiles> itemdb = AutoMapper.Mapper.Map<IEnumerable<RecruitRequiredFileModel>, IEnumerable<Rec_RecruitRequiredFiles>>(entitiesModel);
            _context.Rec_RecruitRequiredFiles.AddRange(itemdb);
        }

        public void Edit(RecruitRequiredFileModel entityModel)
        {
            // Single throws unless exactly one row has the code. SetValues then overwrites the
            // tracked row with same-named model properties.
            Rec_RecruitRequiredFiles itemdbToModified = _context.Rec_RecruitRequiredFiles.Single(p => p.RecruitRequiredFileCode == entityModel.RecruitRequiredFileCode);
            _context.Entry(itemdbToModified).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            Rec_RecruitRequiredFiles entityToDelete = _context.Rec_RecruitRequiredFiles.Find(id);
            // An instance that is still detached is attached so that Remove can mark it deleted.
            if (_context.Entry(entityToDelete).State == EntityState.Detached)
            {
                _context.Rec_RecruitRequiredFiles.Attach(entityToDelete);
            }

                _context.Rec_RecruitRequiredFiles.Remove(entityToDelete);

        }

        public void RemoveRange(IEnumerable<RecruitRequiredFileModel> entitiesModel)
        {
            // ToList fixes one set of instances, so the objects attached in the loop are the same
            // ones passed to RemoveRange.
            IEnumerable<Rec_RecruitRequiredFiles> itemsdb = AutoMapper.Mapper.Map<IEnumerable<RecruitRequiredFileModel>, IEnumerable<Rec_RecruitRequiredFiles>>(entitiesModel).ToList();
            // The mapped rows are new objects not tracked by this context, so they are attached
            // before being removed.
            foreach (Rec_RecruitRequiredFiles item in itemsdb)
            {
                // Each row is attached without a state check, so the context must not already
                // track another instance with the same key, or Attach throws.
                _context.Rec_RecruitRequiredFiles.Attach(item);
            }
            _context.Rec_RecruitRequiredFiles.RemoveRange(itemsdb);
        }

        public int AddWithIdentity(RecruitRequiredFileModel entityModel)
        {
            Rec_RecruitRequiredFiles itemdb = AutoMapper.Mapper.Map<RecruitRequiredFileModel, Rec_RecruitRequiredFiles>(entityModel);
            _context.Rec_RecruitRequiredFiles.Add(itemdb);         
            // SaveChanges commits every pending change and sets the generated key on itemdb before
            // it is copied into the model. res counts the entries written.
            int res = _context.SaveChanges();
            entityModel.RecruitRequiredFileCode = itemdb.RecruitRequiredFileCode;

            return res;
        }
        #endregion
    }
}
