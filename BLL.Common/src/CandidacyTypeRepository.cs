/*
 * Reads and writes candidacy types, together with their detail and penalty child rows, through one
 * Entity Framework context that each repository instance creates and later disposes. Reads load
 * entities and map them to models with AutoMapper, and writes map models back to entities. Each
 * write saves once and stores the saved row count in the base class's OperationResult. Edit and
 * Delete find the row with Single, so a code that matches no row throws. The penalty query
 * combines stored penalties with the penalty categories they do not use, giving one list the
 * caller can mark as selected or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Models.Common;
using DAL.Common;

using System.Data.Entity;
using BLL.Base;
using Models.Base;
using AutoMapper;
using System.Data.Entity.SqlServer;
namespace BLL.Common
{
    public class CandidacyTypeRepository : BaseRepository, IRepository<CandidacyTypeModel, int>
    {
        private bool _disposed;
        /// <summary>
        /// All methods share this context, so entities it loads stay tracked across calls on the
        /// same instance until Dispose releases it.
        /// </summary>
        private readonly CommonEntities _dbContext;
        public CandidacyTypeRepository(string connectionString, Languages languageId)
            : base(connectionString, languageId)
        {
            _dbContext = new CommonEntities(connectionString);
        }
        /// <summary>
        /// Releases the context only when called with true, but sets the flag either way, so later
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public List<CandidacyTypeModel> GetAll()
        {
            // Both child collections are eager-loaded so the mapped models carry them.
            return Mapper.Map<List<CandidacyType>, List<CandidacyTypeModel>>(_dbContext.CandidacyTypes.Include(p => p.CandidacyTypeDetails).Include(p => p.CandidacyTypePenalties).ToList());
        }
        public CandidacyTypeModel GetById(int id)
        {
            return Mapper.Map<CandidacyType, CandidacyTypeModel>(_dbContext.CandidacyTypes.Include(p => p.CandidacyTypeDetails).Include(p => p.CandidacyTypePenalties).Single(p => p.CandidacyTypeCode == id));
        }
        public int Add(CandidacyTypeModel model)
        {
            var dbModel = Mapper.Map<CandidacyTypeModel, CandidacyType>(model);
            _dbContext.CandidacyTypes.Add(dbModel);
            base.OperationResult = _dbContext.SaveChanges();
            // The code is read after SaveChanges, so a key generated by the database on insert is
            // the value returned.
            return dbModel.CandidacyTypeCode;
        }

        public void Edit(CandidacyTypeModel model)
        {
            var entity = _dbContext.CandidacyTypes.Include(p => p.CandidacyTypeDetails).Include(p => p.CandidacyTypePenalties).Single(p => p.CandidacyTypeCode == model.CandidacyTypeCode);
            // SetValues copies model properties whose names match entity properties onto the
            // tracked row; the child collections are replaced separately below.
            _dbContext.Entry(entity).CurrentValues.SetValues(model);
            //CandidacyTypeDetail
            _dbContext.CandidacyTypeDetails.RemoveRange(entity.CandidacyTypeDetails);
            // Existing child rows are not matched to incoming ones. All of them are deleted and
            // the model's rows are inserted as new, and the same happens for penalties.
            var candidacyDetails = Mapper.Map<IEnumerable<CandidacyTypeDetailModel>, IEnumerable<CandidacyTypeDetail>>(model.CandidacyTypeDetail);
            _dbContext.CandidacyTypeDetails.AddRange(candidacyDetails);

            //CandidacyTypePenalty
            _dbContext.CandidacyTypePenalties.RemoveRange(entity.CandidacyTypePenalties);
            var candidacyTypePenalty = Mapper.Map<IEnumerable<CandidacyTypePenaltyModel>, IEnumerable<CandidacyTypePenalty>>(model.CandidacyTypePenalty);
            _dbContext.CandidacyTypePenalties.AddRange(candidacyTypePenalty);
            // Forces the context to scan its tracked entities so the removed and added child rows
            // are recorded before saving.
            _dbContext.ChangeTracker.DetectChanges();

            base.OperationResult = _dbContext.SaveChanges();
            // SaveChanges returns 0 when no value changed, so an edit that found its row still
            // reports 1.
            if (base.OperationResult == 0)
                base.OperationResult = 1;
        }

        public void Delete(int id)
        {
            var obj = _dbContext.CandidacyTypes.Include(p => p.CandidacyTypeDetails).Include(p => p.CandidacyTypePenalties).Single(p => p.CandidacyTypeCode == id);
            _dbContext.CandidacyTypeDetails.RemoveRange(obj.CandidacyTypeDetails);
            _dbContext.CandidacyTypePenalties.RemoveRange(obj.CandidacyTypePenalties);
            // Child rows are marked for removal before their parent, and one SaveChanges deletes
            // them all together.
            _dbContext.CandidacyTypes.Remove(obj);
            base.OperationResult = _dbContext.SaveChanges();
        }

        public List<CandidacyTypeModel> GetCandidacyType()
        {
            // Projects only the code and both names, with no child rows and no AutoMapper, for use
            // as a light lookup list.
            return _dbContext.CandidacyTypes.Select(s => new CandidacyTypeModel
            {
                CandidacyTypeCode = s.CandidacyTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();

        }

        public List<CandidatesTypeModel> GetCandidatesTypes()
        {
            return _dbContext.CandidatesTypes.Select(s => new CandidatesTypeModel
            {
                CandidatesTypeCode = s.CandidatesTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<CandidacyTypePenaltyModel> GetCandidacyTypePenalty(int? candidacyTypeCode)
        {
            List < CandidacyTypePenaltyModel > model = new List<CandidacyTypePenaltyModel>();
            // A null code matches every row, so penalties of all candidacy types are returned.
            var penalty = _dbContext.CandidacyTypePenalties.Where(p => candidacyTypeCode == null ||  p.CandidacyTypeCode== candidacyTypeCode).Include(p => p.PenaltyCategory).ToList();
            foreach(CandidacyTypePenalty p in penalty)
            {
                // Stored penalties are marked selected, and the category name is chosen by
                // LanguageId, English giving Name and any other language Arabic_Name.
                model.Add(new CandidacyTypePenaltyModel()
                {
                    IsSelected = true,
                    CandidacyTypePenaltyCode = p.CandidacyTypePenaltyCode,
                    PenaltyCategoryName = LanguageId == Languages.English ? p.PenaltyCategory.Name : p.PenaltyCategory.Arabic_Name,
                    PenaltyCategoryCode = p.PenaltyCategoryCode,
                    CandidacyTypeCode = p.CandidacyTypeCode,
                    PreventFromCandidature = p.PreventFromCandidature,
                    CandidatureAfterMonthsCount =p.CandidatureAfterMonthsCount
                });
            }
             List<int> penaltyCategoryCodes = penalty.Select(p => p.PenaltyCategoryCode).ToList();
            // For example, with categories 1, 2 and 3 and type 5 holding a penalty only for
            // category 2, the result is category 2 selected followed by 1 and 3 unselected.
            var allPenaltyCategory = _dbContext.PenaltyCategories.Where(p => !penaltyCategoryCodes.Contains(p.PenaltyCategoryCode)).ToList();
            foreach (PenaltyCategory p in allPenaltyCategory)
            {
                // Unselected entries carry only the category and names; with a null code their
                // CandidacyTypeCode becomes 0.
                model.Add(new CandidacyTypePenaltyModel()
                {
                    IsSelected = false,
                    PenaltyCategoryName = LanguageId == Languages.English ? p.Name : p.Arabic_Name,
                    CandidacyTypeCode = candidacyTypeCode ?? 0,
                    PenaltyCategoryCode = p.PenaltyCategoryCode                    
                });
            }
            return model;
        }
    }


}
