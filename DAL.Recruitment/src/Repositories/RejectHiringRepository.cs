/*
 * Manages the list of reasons for rejecting a hire, stored as Rec_ReasonsRejectHiring, through the
 * shared context and AutoMapper. Reads return mapped models, optionally paged and quick-searched
 * on either name. Add, Edit, Remove and the range methods only stage changes, while
 * AddWithIdentity saves and returns the new key through the model.
 * IsRejectHiringExistInHirinigDetails checks Rec_HirinigDetails for rows that still point at a
 * reason.
 */
using AutoMapper;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class RejectHiringRepository : IRejectHiringRepository
    {
        private readonly RecruitmentEntities _context;

        public RejectHiringRepository(RecruitmentEntities context)
        {
            this._context = context;
        }

        public RejectHiringModel GetById(int id, Languages languageId)
        {
            return Mapper.Map<Rec_ReasonsRejectHiring, RejectHiringModel>(_context.Rec_ReasonsRejectHiring.Find(id));
        }

        public IEnumerable<RejectHiringModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_ReasonsRejectHiring>, IEnumerable<RejectHiringModel>>(_context.Rec_ReasonsRejectHiring.ToList());
        }

        public PagingResult<RejectHiringModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_ReasonsRejectHiring>, PagingResult<RejectHiringModel>>(_context.Rec_ReasonsRejectHiring.ToPagingResult(pagingRequest));            
        }

        public PagingResult<RejectHiringModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // The name filter applies only when quick search is on and the text is not empty, and
            // either name containing the text is enough.
            return Mapper.Map<PagingResult<Rec_ReasonsRejectHiring>, PagingResult<RejectHiringModel>>(_context.Rec_ReasonsRejectHiring.WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) ||
                                                                                                                            p.Name.Contains(quickSearch.SrchQuickSearch))
                                                                                                                             .ToPagingResult(pagingRequest));
        }

        public void Add(RejectHiringModel entityModel)
        {
            var entity = Mapper.Map<RejectHiringModel, Rec_ReasonsRejectHiring>(entityModel);

            _context.Rec_ReasonsRejectHiring.Add(entity); 
        }

        public void Edit(RejectHiringModel entityModel)
        {
            // Find looks at the context's tracked entities before it queries, and SetValues then
            // copies same-named model properties onto the entity it found.
            Rec_ReasonsRejectHiring entity = _context.Rec_ReasonsRejectHiring.Find(entityModel.RejectHiringCode);

            _context.Entry(entity).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            Rec_ReasonsRejectHiring entity = _context.Rec_ReasonsRejectHiring.Find(id);

            _context.Rec_ReasonsRejectHiring.Remove(entity);

        }

        /// <summary>
        /// The result -1 means at least one hiring detail row carries this RejectHiringCode, and 1
        /// means none does. Nothing is removed here.
        /// </summary>
        public int IsRejectHiringExistInHirinigDetails(int id)
        {
            if(_context.Rec_HirinigDetails.Any(p=>p.RejectHiringCode == id))
            {
                return -1;
            }
            return 1;
        }
        public int AddWithIdentity(RejectHiringModel entityModel)
        {
            var entity = Mapper.Map<RejectHiringModel, Rec_ReasonsRejectHiring>(entityModel);

            _context.Rec_ReasonsRejectHiring.Add(entity);

            // SaveChanges also writes anything staged earlier on the context and returns the
            // number of entries written, not the new key. The key is copied into the model
            // afterwards.
            var result = _context.SaveChanges();

            entityModel.RejectHiringCode = entity.RejectHiringCode;

            return result;
        }

        public void AddRange(IEnumerable<RejectHiringModel> entitiesModels)
        {
            var entities = Mapper.Map<IEnumerable<RejectHiringModel>, IEnumerable<Rec_ReasonsRejectHiring>>(entitiesModels);
            _context.Rec_ReasonsRejectHiring.AddRange(entities);
        }

        public void RemoveRange(IEnumerable<RejectHiringModel> entitiesModels)
        {
            // Rows are loaded by code in one query so that Remove acts on tracked entities, and
            // codes that match nothing are ignored.
            var codes = entitiesModels.Select(p => p.RejectHiringCode).ToList();
            var entities = _context.Rec_ReasonsRejectHiring.Where(p => codes.Contains(p.RejectHiringCode)).ToList();
            _context.Rec_ReasonsRejectHiring.RemoveRange(entities);
        }
    }
}
