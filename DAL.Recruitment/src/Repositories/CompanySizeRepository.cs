/*
 * Provides lookups, quick search, paging, adds, edits and removals for company size ranges on a
 * shared Entity Framework context, converting to and from models with AutoMapper. Add, Edit,
 * Remove and RemoveRange only change tracked state, and the caller saves. AddWithIdentity saves
 * the whole context and hands the generated code back. IsFromToExist lets callers reject a
 * duplicate range before adding or editing. GetAllDetial produces a language-dependent "from ...
 * to ..." label for each range.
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
    public class CompanySizeRepository : ICompanySizeRepository
    {
        #region -- DL -- Repositories -- CompanySizes -- Definition --

        /// <summary>
        /// Every method uses this context. Changes stay pending until it is saved.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public CompanySizeRepository(RecruitmentEntities context)
        {
            this._context = context;
        }

        #endregion

        #region -- DL -- CompanySize -- Interface Implementation --

        public CompanySizeModel GetById(int id, Languages languageId)
        {
            return Mapper.Map<Rec_CompanySize, CompanySizeModel>(_context.Rec_CompanySize.FirstOrDefault(p => p.CompanySizeCode == id));
        }

        public IEnumerable<CompanySizeModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_CompanySize>, IEnumerable<CompanySizeModel>>(_context.Rec_CompanySize.ToList());
        }

        public PagingResult<CompanySizeModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_CompanySize>, PagingResult<CompanySizeModel>>(_context.Rec_CompanySize.ToPagingResult(pagingRequest));
        }

        public PagingResult<CompanySizeModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // Quick search matches only when the text equals FromSize or ToSize exactly. For
            // example, "50" matches a range of 10 to 50 but not one of 10 to 500.
            return Mapper.Map<PagingResult<Rec_CompanySize>, PagingResult<CompanySizeModel>>(_context.Rec_CompanySize.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.FromSize.ToString() == quickSearch.SrchQuickSearch || p.ToSize.ToString() == quickSearch.SrchQuickSearch).ToPagingResult(pagingRequest));
        }

        public void Add(CompanySizeModel entityModel)
        {
            Rec_CompanySize _entityModel = Mapper.Map<CompanySizeModel, Rec_CompanySize>(entityModel);
            _context.Rec_CompanySize.Add(_entityModel);
        }

        public void AddRange(IEnumerable<CompanySizeModel> entitiesModel)
        {
            IEnumerable<Rec_CompanySize> _entitiesModel = Mapper.Map<IEnumerable<CompanySizeModel>, IEnumerable<Rec_CompanySize>>(entitiesModel);
            _context.Rec_CompanySize.AddRange(_entitiesModel);
        }

        public void Edit(CompanySizeModel entityModel)
        {
            // Single throws when the code does not exist. SetValues copies the model's matching
            // property values onto the tracked row.
            Rec_CompanySize currententityModel = _context.Rec_CompanySize.Single(p => p.CompanySizeCode == entityModel.CompanySizeCode);
            _context.Entry(currententityModel).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            // Find returns a tracked row when one exists, or else queries the database. A detached
            // row is attached before it is removed.
            Rec_CompanySize entityModel = _context.Rec_CompanySize.Find(id);
            if (_context.Entry(entityModel).State == EntityState.Detached)
            {
                _context.Rec_CompanySize.Attach(entityModel);
            }
            _context.Rec_CompanySize.Remove(entityModel);
        }

        public void RemoveRange(IEnumerable<CompanySizeModel> entitiesModel)
        {
            // The model codes are gathered first so the rows can be loaded in one query with an IN
            // list. Codes that match no row are ignored.
            List<int?> codes = entitiesModel.Select(p => p.CompanySizeCode).ToList();
            IEnumerable<Rec_CompanySize> _entitiesModel = _context.Rec_CompanySize.Where(p => codes.Contains(p.CompanySizeCode)).ToList();
            _context.Rec_CompanySize.RemoveRange(_entitiesModel);
        }

        public bool IsFromToExist(int fromSize, int toSize, int? companySizeCode)
        {
            // With no code, any range with the same bounds counts as existing. With a code, every
            // other row is checked against the bounds.
            return companySizeCode == null ? _context.Rec_CompanySize.Any(p => p.FromSize == fromSize && p.ToSize == toSize) : _context.Rec_CompanySize.Any(p => p.FromSize == fromSize && p.ToSize == toSize && p.CompanySizeCode != companySizeCode);
        }

        public IEnumerable<CompanySizeModel> GetAllDetial(Languages languageId)
        {
            // The label is built inside the query, so only the code and the label are filled. For
            // example, FromSize 10 and ToSize 50 in English give " From 10 To 50", with a leading
            // space.
            return _context.Rec_CompanySize.Select(p => new CompanySizeModel { CompanySizeCode = p.CompanySizeCode, FromToDesc = languageId == Languages.Arabic ? " من " + p.FromSize + " الى " + p.ToSize : " From " + p.FromSize + " To " + p.ToSize }).ToList();
        }

        public int AddWithIdentity(CompanySizeModel entityModel)
        {
            Rec_CompanySize _entityModel = Mapper.Map<CompanySizeModel, Rec_CompanySize>(entityModel);
            _context.Rec_CompanySize.Add(_entityModel);
            // SaveChanges writes every pending change on the context. It returns the count of
            // written entries, and the new code is copied back to the caller's model.
            int i = _context.SaveChanges();
            entityModel.CompanySizeCode = _entityModel.CompanySizeCode;
            return i;
        }
        #endregion
    }
}
