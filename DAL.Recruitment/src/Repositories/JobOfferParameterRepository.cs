/*
 * Reads and writes job offer parameter rows through the shared RecruitmentEntities context,
 * converting between Rec_JobOfferParameter entities and JobOfferParameterModel with AutoMapper's
 * static Mapper. Add, Edit, Remove, AddRange, RemoveRange and UpdateJobParameterSort only change
 * what the context tracks. AddWithIdentity is the only method here that calls SaveChanges, and
 * that call also writes any changes staged earlier on the same context. ValidateModel and
 * GetMaxOrderNo help keep names unique and order numbers unique within a parameter group.
 */
using AutoMapper;
using DAL.Recruitment;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class JobOfferParameterRepository : IJobOfferParameterRepository
    {
        /// <summary>
        /// The context comes from outside and is shared by every method, so staged changes build up
        /// here until a save.
        /// </summary>
        private readonly RecruitmentEntities _context;


        public JobOfferParameterRepository(RecruitmentEntities context)
        {
            this._context = context;
        }

        public JobOfferParameterModel GetById(int id, Languages languageId)
        {
            return  Mapper.Map<Rec_JobOfferParameter, JobOfferParameterModel>(_context.Rec_JobOfferParameter.Find(id)); 
        }
        public IEnumerable<JobOfferParameterModel> GetAll(Languages languageId)
        {
            return Mapper.Map<IEnumerable<Rec_JobOfferParameter>, IEnumerable<JobOfferParameterModel>>(_context.Rec_JobOfferParameter.ToList());
        }
        public PagingResult<JobOfferParameterModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Rec_JobOfferParameter>, PagingResult<JobOfferParameterModel>>(_context.Rec_JobOfferParameter.ToPagingResult(pagingRequest));
        }
        public PagingResult<JobOfferParameterModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // When quick search is on and has text, a row matches if either its Arabic or English
            // name contains the text. The condition and the filter are both handed to WhereIf
            // before paging.
            return Mapper.Map<PagingResult<Rec_JobOfferParameter>, PagingResult<JobOfferParameterModel>>(_context.Rec_JobOfferParameter.WhereIf(quickSearch.IsQuickSearch &&!string.IsNullOrEmpty(quickSearch.SrchQuickSearch),p =>p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) ||
                                                                                                                            p.Name.Contains(quickSearch.SrchQuickSearch))
                                                                                                                            .ToPagingResult(pagingRequest));
        }
        public void Add(JobOfferParameterModel entityModel)
        {
            var entity = Mapper.Map<JobOfferParameterModel, Rec_JobOfferParameter>(entityModel);

            _context.Rec_JobOfferParameter.Add(entity);

        }
        public void Edit(JobOfferParameterModel entityModel)
        {
            // The row is found by JobOfferParameterCode. SetValues then copies the model's
            // properties onto the tracked entity by matching name, so only same-named properties
            // change.
            Rec_JobOfferParameter entity = _context.Rec_JobOfferParameter.Find(entityModel.JobOfferParameterCode);

            _context.Entry(entity).CurrentValues.SetValues(entityModel);

        }
        public void Remove(int id)
        {
            Rec_JobOfferParameter entity = _context.Rec_JobOfferParameter.Find(id);

            _context.Rec_JobOfferParameter.Remove(entity);
            
        }

        /// <summary>
        /// The checks run in order and the first clash decides the code: -1 for a duplicate Name,
        /// -2 for a duplicate Arabic_Name, -3 for an OrderNo already used in the same group, and 1
        /// for no clash. Each check skips the row with the model's own code, so an edited row does
        /// not clash with itself.
        /// </summary>
        public int ValidateModel(JobOfferParameterModel entity)
        {
            //Check if exist JobOfferParameter Name
            if (_context.Rec_JobOfferParameter.Any(p => p.Name == entity.Name && p.JobOfferParameterCode != entity.JobOfferParameterCode))
            {
                return -1;
            }

            //Check if exist JobOfferParameter Arabic Name
            if (_context.Rec_JobOfferParameter.Any(p => p.Arabic_Name == entity.Arabic_Name && p.JobOfferParameterCode != entity.JobOfferParameterCode))
            {
                return -2;
            }

            //Check if exist OrderNo
            if (_context.Rec_JobOfferParameter.Any(p => p.OrderNo == entity.OrderNo && p.JobOfferParameterCode != entity.JobOfferParameterCode && p.JobOfferParameterGroupCode == entity.JobOfferParameterGroupCode))
            {
                return -3;
            }

            return 1;

        }
        public List<JobOfferParameterModel> GetActiveJobOfferParameters(Languages currentLanguage)
        {
            return AutoMapper.Mapper.Map<List<Rec_JobOfferParameter>, List<JobOfferParameterModel>>(_context.Rec_JobOfferParameter.Where(p => p.IsActive).ToList());
        }

        public int AddWithIdentity(JobOfferParameterModel entityModel)
        {
            var entity = AutoMapper.Mapper.Map<JobOfferParameterModel, Rec_JobOfferParameter>(entityModel);

            _context.Rec_JobOfferParameter.Add(entity);

            // SaveChanges writes every pending change on the context, not only this entity, and
            // returns the number of entries written. After it runs, the generated key is copied
            // back into the caller's model.
            var result = _context.SaveChanges();

            entityModel.JobOfferParameterCode = entity.JobOfferParameterCode;

            return result;
        }

        public int GetMaxOrderNo(int JobOfferparameter)
        {
            // Max over an empty group would give no value, so an empty group starts at 1.
            // Otherwise, with order numbers 1, 2 and 5, the next is 6.
            if(!_context.Rec_JobOfferParameter.Any(p => p.JobOfferParameterGroupCode == JobOfferparameter))
            {
                return 1;
            }
            else
            {
                return _context.Rec_JobOfferParameter.Where(p => p.JobOfferParameterGroupCode == JobOfferparameter).Select(p => p.OrderNo).Max() + 1;
            }
        }
        public List<JobOfferParameterModel> GetJobOfferParameterByGroup(int? jobOfferParameterGroupCode)
        {
            // Rows come back sorted by OrderNo, the same number that GetMaxOrderNo and
            // UpdateJobParameterSort work with.
            return AutoMapper.Mapper.Map<List<Rec_JobOfferParameter>, List<JobOfferParameterModel>>(_context.Rec_JobOfferParameter.Where(p => p.JobOfferParameterGroupCode == jobOfferParameterGroupCode).OrderBy(x => x.OrderNo).ToList());
        }

        public void UpdateJobParameterSort(List<JobOfferParameterModel> lstJobOfferParameter, DateTime currentDate, int userCode)
        {
            foreach (var jobOffer in lstJobOfferParameter)
            {
                // Single throws when no row, or more than one, has the code, so every model in the
                // list must refer to an existing row. Only OrderNo is taken from the model.
                var Updatedjob = _context.Rec_JobOfferParameter.Single(p => p.JobOfferParameterCode == jobOffer.JobOfferParameterCode);

                Updatedjob.OrderNo = jobOffer.OrderNo;
                Updatedjob.ModificationDate = currentDate;
                Updatedjob.ModifiedBy = userCode;
                // Marking the entry Modified flags every property for update, but nothing is saved
                // until SaveChanges runs on the context.
                _context.Entry(Updatedjob).State = System.Data.Entity.EntityState.Modified;
            }
        }

        public void AddRange(IEnumerable<JobOfferParameterModel> entitiesModels)
        {
            var entities = Mapper.Map<IEnumerable<JobOfferParameterModel>, IEnumerable<Rec_JobOfferParameter>>(entitiesModels);
            _context.Rec_JobOfferParameter.AddRange(entities);
        }

        public void RemoveRange(IEnumerable<JobOfferParameterModel> entitiesModels)
        {
            // Codes are gathered first so all rows load in one query, and codes with no matching
            // row are simply skipped.
            var codes = entitiesModels.Select(p => p.JobOfferParameterCode).ToList();
            var entities = _context.Rec_JobOfferParameter.Where(p => codes.Contains(p.JobOfferParameterCode)).ToList();
            _context.Rec_JobOfferParameter.RemoveRange(entities);
        }
    }
}
