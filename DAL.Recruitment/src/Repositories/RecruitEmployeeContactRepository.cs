/*
 * Reads and writes recruit-employee contact rows through one RecruitmentEntities context. Rows are
 * converted between the Rec_RecruitEmployeeContact entity and RecruitEmployeeContactModel, either
 * with AutoMapper or with an inline projection. Add, Edit and Remove only stage changes in the
 * context, and they reach the database when SaveChanges runs on it. AddWithIdentity saves at once
 * and copies the generated key back into the model. Lists and default checks are scoped to one
 * employee through RecruitEmployeeCode.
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
    public class RecruitEmployeeContactRepository : IRecruitEmployeeContactRepository
    {
        /// <summary>
        /// Injected context; every change staged here stays pending in it until SaveChanges runs on
        /// it.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public RecruitEmployeeContactRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        public RecruitEmployeeContactModel GetById(int id, Languages languageId)
        {
            // Find checks entities already tracked by the context before querying, so a row added
            // or edited earlier on this context is returned before it is saved.
            return Mapper.Map<Rec_RecruitEmployeeContact, RecruitEmployeeContactModel>(_context.Rec_RecruitEmployeeContact.Find(id));
        }

        public IEnumerable<RecruitEmployeeContactModel> GetAll(Languages languageId)
        {
            throw new NotImplementedException();
        }
        public void Add(RecruitEmployeeContactModel entityModel)
        {
            var e = Mapper.Map<RecruitEmployeeContactModel, Rec_RecruitEmployeeContact>(entityModel);
            _context.Rec_RecruitEmployeeContact.Add(e);
        }

        public void AddRange(IEnumerable<RecruitEmployeeContactModel> entitiesModels)
        {
            throw new NotImplementedException();
        }

        public void Edit(RecruitEmployeeContactModel entityModel)
        {
            // SetValues copies each model property whose name matches an entity property onto the
            // tracked row, so a null or default left in the model overwrites the stored value.
            var e = _context.Rec_RecruitEmployeeContact.Find(entityModel.RecruitEmployeeContactCode);
            _context.Entry(e).CurrentValues.SetValues(entityModel);
        }

        public void Remove(int id)
        {
            var e = _context.Rec_RecruitEmployeeContact.Find(id);
            _context.Rec_RecruitEmployeeContact.Remove(e);
        }

        public void RemoveRange(IEnumerable<RecruitEmployeeContactModel> entitiesModels)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<RecruitEmployeeContactModel> GetAll(Languages languageId, int employeeCode)
        {
            // The Select runs in the database; the language test is part of the query, so Arabic
            // reads Rec_ContactType.Arabic_Name and any other language reads Name, and ToList
            // materializes the rows.
            return _context.Rec_RecruitEmployeeContact.Where(p=>p.RecruitEmployeeCode==employeeCode).Select(p=> new RecruitEmployeeContactModel() {
                RecruitEmployeeContactCode = p.RecruitEmployeeContactCode,
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                ContactTypeName = languageId == Languages.Arabic ? p.Rec_ContactType.Arabic_Name : p.Rec_ContactType.Name,
                ContactValue = p.ContactValue,
                IsDefault = p.IsDefault,
                ContactTypeCode = p.ContactTypeCode
            }).ToList();
        }

        public bool IsDefaultDuplicated1(RecruitEmployeeContactModel entityModel)
        {
            // True when another contact row, of any employee, has the same ContactTypeCode; the
            // model's own key is excluded so an edited row does not match itself.
            return   _context.Rec_RecruitEmployeeContact.Any(p=>p.RecruitEmployeeContactCode!=entityModel.RecruitEmployeeContactCode && p.ContactTypeCode==entityModel.ContactTypeCode);
        }
        public bool IsDefaultDuplicated(RecruitEmployeeContactModel entityModel)
        {
            // No key is excluded here, so re-saving the employee's current default contact also
            // returns true.
            return _context.Rec_RecruitEmployeeContact.Any(p => p.RecruitEmployeeCode == entityModel.RecruitEmployeeCode && p.IsDefault);
        }

        public RecruitEmployeeContactModel GetIsDefaultItem(int recruitEmployeeCode)
        {
            // If the employee has no default contact, FirstOrDefault yields null and that null is
            // what reaches the mapper.
            return Mapper.Map<Rec_RecruitEmployeeContact, RecruitEmployeeContactModel>(
                _context.Rec_RecruitEmployeeContact
                .Where(p =>p.RecruitEmployeeCode== recruitEmployeeCode && p.IsDefault==true)
                .FirstOrDefault());
        }

        public int AddWithIdentity(RecruitEmployeeContactModel entityModel)
        {
            var e = Mapper.Map<RecruitEmployeeContactModel, Rec_RecruitEmployeeContact>(entityModel);
            _context.Rec_RecruitEmployeeContact.Add(e);
            // SaveChanges writes every pending change in the context and returns the count of
            // entries written, e.g. 1 for this insert alone; the identity is read from the entity
            // afterwards into the caller's model.
            var saveResult = _context.SaveChanges();
            entityModel.RecruitEmployeeContactCode = e.RecruitEmployeeContactCode;

            return saveResult;
        }
        public PagingResult<RecruitEmployeeContactModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new NotImplementedException();
        }
    }
}
