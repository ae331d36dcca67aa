/*
 * Maintains the visa status lookup in Rec_VisaStatus, mapping between Rec_VisaStatus and
 * VisaStatusModel with AutoMapper. Lists can be returned whole, paged, or paged after a quick
 * search over both names. Writes are staged on the shared context for a later save. The exception
 * is AddWithIdentity, which saves at once and returns the generated VisaStatusCode through the
 * model it was given.
 */
using AutoMapper;
using Models.Recruitment;
using Models.Base;
using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;

namespace DAL.Recruitment.Repositories
{
    public class VisaStatusRepository : IVisaStatusRepository
    {
        private readonly RecruitmentEntities _context;

        public VisaStatusRepository(RecruitmentEntities context )
        {
            this._context = context;
        }

        public VisaStatusModel GetById(int id, Languages languageId )
        {
            return Mapper.Map<Rec_VisaStatus, VisaStatusModel>(this._context.Rec_VisaStatus.Find(id));
        }
        public IEnumerable<VisaStatusModel> GetAll(Languages languageId  )
        {
            return Mapper.Map<IEnumerable<Rec_VisaStatus>, IEnumerable<VisaStatusModel>>(this._context.Rec_VisaStatus.ToList());
        }

        public PagingResult<VisaStatusModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_VisaStatus>, PagingResult<VisaStatusModel>>(_context.Rec_VisaStatus.ToPagingResult(pagingRequest));
        }

        public PagingResult<VisaStatusModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // With quick search off or the text empty, all rows are paged. Otherwise a row needs
            // its Arabic_Name or Name to contain the text.
            return Mapper.Map<PagingResult<Rec_VisaStatus>, PagingResult<VisaStatusModel>>(_context.Rec_VisaStatus.WhereIf(quickSearch.IsQuickSearch &&!string.IsNullOrEmpty(quickSearch.SrchQuickSearch) ,p =>p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || 
                                                                                                             p.Name.Contains(quickSearch.SrchQuickSearch))
                                                        .ToPagingResult(pagingRequest));
        }
       
        public void Add(VisaStatusModel entityModel )
        {
            // Mapping builds a new entity, and Add marks it for insert without touching the
            // database.
            var entity = Mapper.Map<VisaStatusModel, Rec_VisaStatus>(entityModel);

            this._context.Rec_VisaStatus.Add(entity);
              
        }
        
        public void Edit(VisaStatusModel entityModel  )
        {
            // The tracked row is updated in place, so only properties whose names match the
            // model's are overwritten.
            Rec_VisaStatus entity = this._context.Rec_VisaStatus.Find(entityModel.VisaStatusCode);

            this._context.Entry(entity).CurrentValues.SetValues(entityModel);
            
        }
        public void Remove(int id )
        {
            Rec_VisaStatus entity = this._context.Rec_VisaStatus.Find(id);
            
            this._context.Rec_VisaStatus.Remove(entity);

        }

        public int AddWithIdentity(VisaStatusModel entityModel)
        {
            var entity = Mapper.Map<VisaStatusModel, Rec_VisaStatus>(entityModel);

            this._context.Rec_VisaStatus.Add(entity);

            // Every pending change on the context is saved here, and the return value is the count
            // of entries written.
            var result = this._context.SaveChanges();

            // The key is known only after the insert, so it is copied back into the caller's
            // model.
            entityModel.VisaStatusCode = entity.VisaStatusCode;

            return result;
        }

        public void AddRange(IEnumerable<VisaStatusModel> entitiesModels)
        {
            var entities = Mapper.Map<IEnumerable<VisaStatusModel>, IEnumerable<Rec_VisaStatus>>(entitiesModels);
            this._context.Rec_VisaStatus.AddRange(entities);
        }

        public void RemoveRange(IEnumerable<VisaStatusModel> entitiesModels)
        {
            // Codes are turned into a list first so that the Contains filter can run as one query
            // over all of them.
            var codes = entitiesModels.Select(p => p.VisaStatusCode).ToList();
            var entities = this._context.Rec_VisaStatus.Where(p => codes.Contains(p.VisaStatusCode)).ToList();
            this._context.Rec_VisaStatus.RemoveRange(entities);
        }
    }
}
