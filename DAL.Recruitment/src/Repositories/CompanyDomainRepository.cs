/*
 * Provides lookups, quick search, paging, adds, edits and removals for company domain rows on a
 * shared Entity Framework context, converting to and from models with AutoMapper. Add, Edit,
 * Remove and their range forms only change the context's tracked state and leave saving to the
 * caller. AddWithIdentity differs: it calls SaveChanges itself, which writes every pending change
 * on the context, and then copies the generated code back onto the caller's model.
 */
using AutoMapper;
using Models.Recruitment;
using Models.Base;
using DALTATOArchitectureBase.Paging;
using DALTATOArchitectureBase.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace DAL.Recruitment.Repositories
{
    public class CompanyDomainRepository : ICompanyDomainRepository
    {
        #region -- DL -- Repositories -- CompanyDomains -- Definition --

        /// <summary>
        /// Every method uses this context. Pending changes from one call are written by whichever
        /// later call saves it.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public CompanyDomainRepository(RecruitmentEntities context)
        {
            this._context = context;
        }

        #endregion

        #region -- DL -- CompanyDomain -- Interface Implementation --

        public CompanyDomainModel GetById(int id, Languages languageId)
        {
            return Mapper.Map<Rec_CompanyDomain, CompanyDomainModel>(_context.Rec_CompanyDomain.FirstOrDefault(p => p.CompanyDomainCode == id));
        }

        public IEnumerable<CompanyDomainModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_CompanyDomain>, IEnumerable<CompanyDomainModel>>(_context.Rec_CompanyDomain.ToList());
        }

        public PagingResult<CompanyDomainModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            // Paging runs on the entity query, and the resulting page is then mapped to models.
            return Mapper.Map<PagingResult<Rec_CompanyDomain>, PagingResult<CompanyDomainModel>>(_context.Rec_CompanyDomain.ToPagingResult(pagingRequest));
        }

        public PagingResult<CompanyDomainModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // WhereIf adds the filter only when quick search is on and the text is not empty. A
            // row matches when either its Arabic name or its English name contains the text.
            return Mapper.Map<PagingResult<Rec_CompanyDomain>, PagingResult<CompanyDomainModel>>(_context.Rec_CompanyDomain.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch)).ToPagingResult(pagingRequest));
        }

        public void Add(CompanyDomainModel entityModel)
        {
            Rec_CompanyDomain _entityModel = Mapper.Map<CompanyDomainModel, Rec_CompanyDomain>(entityModel);
            _context.Rec_CompanyDomain.Add(_entityModel);
        }

        public void AddRange(IEnumerable<CompanyDomainModel> entitiesModel)
        {
            IEnumerable<Rec_CompanyDomain> _entitiesModel = Mapper.Map<IEnumerable<CompanyDomainModel>, IEnumerable<Rec_CompanyDomain>>(entitiesModel);
            _context.Rec_CompanyDomain.AddRange(_entitiesModel);
        }

        public void Edit(CompanyDomainModel entityModel)
        {
            // Single throws when the code does not exist. SetValues copies the model's matching
            // property values onto the tracked row.
            Rec_CompanyDomain currententityModel = _context.Rec_CompanyDomain.Single(p => p.CompanyDomainCode == entityModel.CompanyDomainCode);
            _context.Entry(currententityModel).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            // Find returns a tracked row when one exists, or else queries the database. A detached
            // row is attached before it is removed.
            Rec_CompanyDomain entityModel = _context.Rec_CompanyDomain.Find(id);
            if (_context.Entry(entityModel).State == EntityState.Detached)
            {
                _context.Rec_CompanyDomain.Attach(entityModel);
            }
            _context.Rec_CompanyDomain.Remove(entityModel);
        }

        public void RemoveRange(IEnumerable<CompanyDomainModel> entitiesModel)
        {
            IEnumerable<Rec_CompanyDomain> _entitiesModel = Mapper.Map<IEnumerable<CompanyDomainModel>, IEnumerable<Rec_CompanyDomain>>(entitiesModel);
            // Remove needs tracked entities, so each one is looked up on the context by its code.
            _entitiesModel = _entitiesModel.Select(e => _context.Rec_CompanyDomain.Find(e.CompanyDomainCode)).ToList();
            _context.Rec_CompanyDomain.RemoveRange(_entitiesModel);
        }

        public bool IsCompanyDomainExistinJobs(int id)
        {
            // Returns true when any employee experience row refers to this domain code.
            return _context.Rec_RecruitEmployeeExperiance.Any(p => p.CompanyDomainCode == id);
        }

        public int AddWithIdentity(CompanyDomainModel entityModel)
        {
            Rec_CompanyDomain _entityModel = Mapper.Map<CompanyDomainModel, Rec_CompanyDomain>(entityModel);
            _context.Rec_CompanyDomain.Add(_entityModel);
            // SaveChanges writes all pending changes on the context, not only this row. It returns
            // the number of entries written, not the new code.
            int i = _context.SaveChanges();
            // The database-generated code is copied back to the caller's model, because the return
            // value holds only the count.
            entityModel.CompanyDomainCode = _entityModel.CompanyDomainCode;
            return i;
        }
        #endregion
    }
}
