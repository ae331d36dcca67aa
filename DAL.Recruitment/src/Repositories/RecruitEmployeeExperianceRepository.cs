/*
 * Reads and writes recruit-employee experience rows through one RecruitmentEntities context,
 * mapping between Rec_RecruitEmployeeExperiance and RecruitEmployeeExperianceModel. Add, Edit and
 * Remove stage changes that persist on the context's next SaveChanges. AddWithIdentity saves at
 * once and returns the key through the model. The per-employee list builds localized display text
 * in the query. GetByRecruitJobCode fetches the experience tied to one job and employee pair.
 */
using DALTATOArchitectureBase.Paging;
using AutoMapper;
using Models.Base;
using Models.Recruitment;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeExperianceRepository : IRecruitEmployeeExperianceRepository
    {
        /// <summary>
        /// Injected context; reads see rows tracked in it, and writes wait in it for SaveChanges.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public RecruitEmployeeExperianceRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        public RecruitEmployeeExperianceModel GetById(int id, Languages languageId)
        {
            // Find returns a tracked entity without a query when the context already holds it.
            return Mapper.Map<Rec_RecruitEmployeeExperiance, RecruitEmployeeExperianceModel>(_context.Rec_RecruitEmployeeExperiance.Find(id));
        }

        public IEnumerable<RecruitEmployeeExperianceModel> GetAll(Languages languageId)
        {
            throw new NotImplementedException();
        }
        public void Add(RecruitEmployeeExperianceModel entityModel)
        {
            var e = Mapper.Map<RecruitEmployeeExperianceModel, Rec_RecruitEmployeeExperiance>(entityModel);
            _context.Rec_RecruitEmployeeExperiance.Add(e);
        }

        public void AddRange(IEnumerable<RecruitEmployeeExperianceModel> entitiesModels)
        {
            throw new NotImplementedException();
        }

        public void Edit(RecruitEmployeeExperianceModel entityModel)
        {
            var e = _context.Rec_RecruitEmployeeExperiance.Find(entityModel.RecruitEmployeeExperianceCode);
            // The model's key selects the row; every name-matching model property then overwrites
            // the entity value, including nulls.
            _context.Entry(e).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var e = _context.Rec_RecruitEmployeeExperiance.Find(id);
            _context.Rec_RecruitEmployeeExperiance.Remove(e);
        }

        public void RemoveRange(IEnumerable<RecruitEmployeeExperianceModel> entitiesModels)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<RecruitEmployeeExperianceModel> GetAll(Languages languageId, int employeeCode)
        {
            // Runs as one query: position and company domain pick Arabic_Name or Name, and
            // CompanySize is concatenated in the query; e.g. FromSize 10 and ToSize 50 give " From
            // 10 To 50" with a leading space, or the same pattern with Arabic words.
            return _context.Rec_RecruitEmployeeExperiance.Where(p => p.RecruitEmployeeCode== employeeCode).Select(p=> new RecruitEmployeeExperianceModel() {
                RecruitEmployeeExperianceCode=p.RecruitEmployeeExperianceCode,
                RecruitEmployeeCode=p.RecruitEmployeeCode,
                PositionName= languageId == Languages.Arabic ? p.Position.Arabic_Name : 
                p.Position.Name,
                CompanyDomainName= languageId==Languages.Arabic? p.Rec_CompanyDomain.Arabic_Name : p.Rec_CompanyDomain.Name ,
                CompanyName=p.CompanyName,
                JobDescription=p.JobDescription,
                CompanySizeCode=p.CompanySizeCode,
                CompanySize= languageId==Languages.Arabic?" من " + p.Rec_CompanySize.FromSize + " الى "+ p.Rec_CompanySize.ToSize : " From " + p.Rec_CompanySize.FromSize + " To "+ p.Rec_CompanySize.ToSize,
                TillNow=p.TillNow,
                FromDate=p.FromDate,
                ToDate=p.ToDate,
                Area=p.Area,
                PreviousSalary=p.PreviousSalary
            }).ToList();
        }
        public int AddWithIdentity(RecruitEmployeeExperianceModel entityModel)
        {
            var e = Mapper.Map<RecruitEmployeeExperianceModel, Rec_RecruitEmployeeExperiance>(entityModel);
            _context.Rec_RecruitEmployeeExperiance.Add(e);
            // The returned number counts all entries written by this SaveChanges; the new
            // RecruitEmployeeExperianceCode is copied into the caller's model after the save.
            var saveResult = _context.SaveChanges();
            entityModel.RecruitEmployeeExperianceCode = e.RecruitEmployeeExperianceCode;

            return saveResult;
        }
        public PagingResult<RecruitEmployeeExperianceModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new NotImplementedException();
        }

        public RecruitEmployeeExperianceModel GetByRecruitJobCode(int recruitJobCode, int recruitEmployeeCode)
        {
            // With no OrderBy, which row comes first among several matches is not fixed by the
            // query; with none, null is passed to the mapper.
            return Mapper.Map<Rec_RecruitEmployeeExperiance, RecruitEmployeeExperianceModel>
                (
                 _context.Rec_RecruitEmployeeExperiance
                 .Where(p=>p.RecruitJobCode== recruitJobCode && p.RecruitEmployeeCode== recruitEmployeeCode)
                 .FirstOrDefault());
        }
    }
}
