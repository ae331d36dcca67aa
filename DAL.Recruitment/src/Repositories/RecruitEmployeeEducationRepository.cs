/*
 * Reads and writes recruit-employee education rows through one RecruitmentEntities context,
 * mapping between Rec_RecruitEmployeeEducation and RecruitEmployeeEducationModel with AutoMapper.
 * It also uses an inline projection for the per-employee list. Add, Edit and Remove only stage
 * work in the context; it reaches the database on that context's next SaveChanges. AddWithIdentity
 * saves immediately and writes the new key back into the model.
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
    public class RecruitEmployeeEducationRepository : IRecruitEmployeeEducationRepository
    {
        /// <summary>
        /// Shared unit of work for all methods; pending changes accumulate here until SaveChanges.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public RecruitEmployeeEducationRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        public RecruitEmployeeEducationModel GetById(int id, Languages languageId)
        {
            return Mapper.Map<Rec_RecruitEmployeeEducation, RecruitEmployeeEducationModel>(_context.Rec_RecruitEmployeeEducation.Find(id));
        }

        public IEnumerable<RecruitEmployeeEducationModel> GetAll(Languages languageId)
        {
            throw new NotImplementedException();
        }
        public void Add(RecruitEmployeeEducationModel entityModel)
        {
            var e = Mapper.Map<RecruitEmployeeEducationModel, Rec_RecruitEmployeeEducation>(entityModel);
            // The key is not known after this call; AddWithIdentity is the path that returns it.
            _context.Rec_RecruitEmployeeEducation.Add(e);
        }

        public void AddRange(IEnumerable<RecruitEmployeeEducationModel> entitiesModels)
        {
            throw new NotImplementedException();
        }

        public void Edit(RecruitEmployeeEducationModel entityModel)
        {
            var e = _context.Rec_RecruitEmployeeEducation.Find(entityModel.RecruitEmployeeEducationCode);
            // Properties are matched by name from the model onto the tracked entity, and only
            // values that differ are marked modified.
            _context.Entry(e).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var e = _context.Rec_RecruitEmployeeEducation.Find(id);
            // Marks the found row deleted; the delete is sent on the next SaveChanges.
            _context.Rec_RecruitEmployeeEducation.Remove(e);
        }

        public void RemoveRange(IEnumerable<RecruitEmployeeEducationModel> entitiesModels)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<RecruitEmployeeEducationModel> GetAll(Languages languageId, int employeeCode)
        {
            // Projected in the database: status, country and grade each resolve to Arabic_Name for
            // Arabic and Name otherwise, and the codes behind them are not carried into the model.
            return _context.Rec_RecruitEmployeeEducation.Where(p => p.RecruitEmployeeCode== employeeCode).Select(p => new RecruitEmployeeEducationModel()
            {
                RecruitEmployeeEducationCode=p.RecruitEmployeeEducationCode,
                RecruitEmployeeCode=p.RecruitEmployeeCode,
                FacultyName=p.FacultyName,
                EducationStatusName=languageId== Languages.Arabic? p.EducationStatu.Arabic_Name : p.EducationStatu.Name,
                CountryName = languageId == Languages.Arabic ? p.Country.Arabic_Name : p.Country.Name,
                GradeName = languageId == Languages.Arabic ? p.Grade.Arabic_Name : p.Grade.Name,
                GraduationDate=p.GraduationDate,
                Description=p.Description,
                TillNow=p.TillNow,
                CertificateFilePath=p.CertificateFilePath

            }).ToList();
        }
        public int AddWithIdentity(RecruitEmployeeEducationModel entityModel)
        {
            var e = Mapper.Map<RecruitEmployeeEducationModel, Rec_RecruitEmployeeEducation>(entityModel);
            _context.Rec_RecruitEmployeeEducation.Add(e);
            // Saves all pending changes, not only this row, then copies the generated
            // RecruitEmployeeEducationCode into the model; the returned value is the entry count,
            // not the key.
            var saveResult = _context.SaveChanges();
            entityModel.RecruitEmployeeEducationCode = e.RecruitEmployeeEducationCode;

            return saveResult;
        }
        public PagingResult<RecruitEmployeeEducationModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new NotImplementedException();
        }
    }
}
