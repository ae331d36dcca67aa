/*
 * Maintains skill types in an Entity Framework context owned by each instance and disposed with
 * it, and reports whether a type is used by employee skills. GetAll and GetById map whole entities
 * with AutoMapper. GetAllDisplyName and GetSkillType project only chosen columns in the query
 * itself. GetAllDisplyName picks the Arabic or default name from LanguageId. Writes store the
 * SaveChanges result in OperationResult.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DAL.Common;

using Models.Base;
using BLL.Base;
using Models.Common;
using Models.WorkFlow;
using System.Data.Entity;
using DALTATOArchitectureBase.ExtensionMethods;
#endregion

namespace BLL.Common
{
    public class SkillTypeRepository : BaseRepository, IRepository<SkillTypeModel, int>, IDisposable
    {
        #region fields
        private bool _disposed;
        private readonly CommonEntities _dbContext;
        #endregion

        #region Constructor
        public SkillTypeRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        #endregion

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            // Set even on repeat calls; the context is disposed only the first time.
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Function is used to get all records
        /// </summary>
        /// <returns>Collection of Rows</returns>
        public List<SkillTypeModel> GetAll()
        {
            // Loads the entire table before mapping, so all columns of every row are read.
            List<SkillsType> query = _dbContext.SkillsTypes.ToList();
            return Mapper.Map<List<SkillsType>, List<SkillTypeModel>>(query);
        }

        /// <summary>
        /// Function is used to get all records with name display
        /// </summary>
        /// <returns>Collection of Rows</returns>
        public List<SkillTypeModel> GetAllDisplyName()
        {
            // The language choice is part of the query, so each model carries one name in
            // SkillTypeName and the other name fields are left unset.
            return _dbContext.SkillsTypes.Select(x => new SkillTypeModel { SkillTypeName = LanguageId == Languages.Arabic ? x.Arabic_Name : x.Name, SkillTypeCode = x.SkillTypeCode }).ToList();
        }

        /// <summary>
        /// Function is used to get record based on specific id
        /// </summary>
        /// <param name="id">Record Id</param>
        /// <returns>Row Based on Id</returns>
        public SkillTypeModel GetById(int id)
        {
            // Single throws if the code is missing or duplicated.
            SkillsType result = _dbContext.SkillsTypes.Single(p => p.SkillTypeCode == id);
            return Mapper.Map<SkillsType, SkillTypeModel>(result);
        }

        /// <summary>
        /// Function is used for addition of records in the database
        /// </summary>
        /// <param name="model">Model Object</param>
        /// <returns>Code of the new record</returns>
        public int Add(SkillTypeModel model)
        {
            var newSkill = Mapper.Map<SkillTypeModel, SkillsType>(model);

            _dbContext.SkillsTypes.Add(newSkill);
            OperationResult = _dbContext.SaveChanges();

            // The code is read after SaveChanges, so it holds the value the database assigned.
            return newSkill.SkillTypeCode;
        }

        public void Edit(SkillTypeModel model)
        {
            SkillsType result = _dbContext.SkillsTypes.Single(p => p.SkillTypeCode == model.SkillTypeCode);
            // Copies model properties with matching names onto the tracked entity; only values
            // that differ are saved.
            _dbContext.Entry(result).CurrentValues.SetValues(model);

            OperationResult = _dbContext.SaveChanges();
            // A save with nothing changed returns 0, which is reported as 1.
            if (OperationResult == 0)
                OperationResult = 1;
        }

        /// <summary>
        /// Removes the skill type whether or not employee skills refer to it;
        /// CheckIfUseInEmployeeSkill answers that question separately.
        /// </summary>
        public void Delete(int id)
        {
            SkillsType newSkillsType = _dbContext.SkillsTypes.Single(p => p.SkillTypeCode == id);
            _dbContext.SkillsTypes.Remove(newSkillsType);

            OperationResult = _dbContext.SaveChanges();
        }

        /// <summary>
        /// Returns both language names together with the code, without mapping the entity as a
        /// whole.
        /// </summary>
        public List<SkillTypeModel> GetSkillType()
        {
            return _dbContext.SkillsTypes.Select(s => new SkillTypeModel
            {
                SkillTypeCode = s.SkillTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
            }).ToList();
        }

        public bool CheckIfUseInEmployeeSkill(int id)
        {
            // True when at least one employee skill uses this skill type code.
            return _dbContext.EmployeesSkills.Any(p => p.SkillTypeCode == id);
        }
    }
}
