/*
 * Handles work sites stored as Rec_WorkSite, each tied to a location through LocationCode.
 * Whole-row reads and writes are mapped with AutoMapper, while the by-location reads project the
 * needed columns directly in the query. One of those returns a finished list and the other an
 * unexecuted query. Changes are staged on the shared context, and AddWithIdentity saves them and
 * hands back the new WorkSiteCode.
 */
using AutoMapper;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class WorkSiteRepository : IWorkSiteRepository
    {
        private readonly RecruitmentEntities _context;

        public WorkSiteRepository(RecruitmentEntities context )
        {
            this._context = context;
        }
        public void Add(WorkSiteModel entityModel)
        {
            var entity = Mapper.Map<WorkSiteModel, Rec_WorkSite>(entityModel);  
            _context.Rec_WorkSite.Add(entity);
        }

        public void Edit(WorkSiteModel entityModel)
        {
           // Single throws when no row has the code, unlike the Find used by Remove. SetValues
           // then copies same-named properties from the model.
           var ent = _context.Rec_WorkSite.Single(p =>p.WorkSiteCode == entityModel.WorkSiteCode);
            _context.Entry(ent).CurrentValues.SetValues(entityModel);
      
        }

        public IEnumerable<WorkSiteModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_WorkSite>, IEnumerable<WorkSiteModel>>(_context.Rec_WorkSite.ToList());
        }

        public WorkSiteModel GetById(int id, Languages languageId)
        {
            // FirstOrDefault gives null when no row has the code, and that null is what gets
            // passed to the mapper.
            return Mapper.Map<Rec_WorkSite, WorkSiteModel>(_context.Rec_WorkSite.FirstOrDefault(p => p.WorkSiteCode == id));
        }

        public void Remove(int id)
        {
            var ent = _context.Rec_WorkSite.Find(id);
            // Remove needs the entity to be tracked, so a detached entity is attached first.
            if (_context.Entry(ent).State == System.Data.Entity.EntityState.Detached)
            {
                _context.Rec_WorkSite.Attach(ent);
            }
            _context.Rec_WorkSite.Remove(ent);
        }

        public IEnumerable<WorkSiteModel> GetWorkSiteByLocation(int locationCOde, Languages languageId)
        {
            // ToList runs the query now, so the list stays usable after the context is gone.
            return _context.Rec_WorkSite.Where(p => p.LocationCode == locationCOde).Select(p => new WorkSiteModel()
            {
                WorkSiteCode = p.WorkSiteCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                LocationCode = p.LocationCode,
                WorkSiteAddress = p.WorkSiteAddress,
                PostalCode = p.PostalCode
            }).ToList();
        }

        public IQueryable<WorkSiteModel> GetWorkSiteByLocationAsQueryable(int locationCOde, Languages languageId)
        {
            // The query does not run until it is enumerated, so a caller can add filters or paging
            // that become part of the SQL. The caller must do this while the context is still
            // alive.
            return _context.Rec_WorkSite.Where(p => p.LocationCode == locationCOde).Select(p => new WorkSiteModel()
            {
                WorkSiteCode = p.WorkSiteCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                LocationCode = p.LocationCode,
                WorkSiteAddress = p.WorkSiteAddress,
                PostalCode = p.PostalCode
            }).AsQueryable();
        }
        public int AddWithIdentity(WorkSiteModel entityModel)
        {
            var entity = Mapper.Map<WorkSiteModel, Rec_WorkSite>(entityModel);

            _context.Rec_WorkSite.Add(entity);

            // Saves every pending change on the context and returns the entry count, and the
            // generated key is copied to the model afterwards.
            var result = _context.SaveChanges();

            entityModel.WorkSiteCode = entity.WorkSiteCode;

            return result;
        }

        public PagingResult<WorkSiteModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_WorkSite>, PagingResult<WorkSiteModel>>(_context.Rec_WorkSite.ToPagingResult(pagingRequest));
        }

        public void AddRange(IEnumerable<WorkSiteModel> entitiesModels)
        {
            _context.Rec_WorkSite.AddRange(Mapper.Map<IEnumerable<WorkSiteModel>, IEnumerable<Rec_WorkSite>>(entitiesModels));
        }
    }
}
