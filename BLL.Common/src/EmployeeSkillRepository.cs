/*
 * Reads and writes employee skill ratings through an Entity Framework context that each repository
 * instance creates from its connection string and releases on Dispose. Queries either project rows
 * straight into EmployeeSkillModel, choosing Arabic or default names by the inherited LanguageId,
 * or load entities and convert them with AutoMapper. The two Validate methods look for an existing
 * row with the same creator, employee and skill type. They return -1 and put the clashing skill's
 * localized name in model.SkillTypeName, or 1 when there is no clash. Write methods leave their
 * result in the inherited OperationResult.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;


namespace BLL.Common
{
    public class EmployeeSkillRepository : BaseRepository, Base.IRepository<EmployeeSkillModel, int>, IDisposable
    {
        public EmployeeSkillRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }
        #region Dispose

        /// <summary>
        /// Releases the context only on a call with disposing true while not yet disposed; the flag
        /// is set on every call, so a later Dispose(true) skips the context.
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
            this._disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Variables

        private bool _disposed;
        readonly CommonEntities _dbContext;

        #endregion

        #region GetAllBycurentUser
        public List<EmployeeSkillModel> GetAllBycurentUser(int curentUser)
        {
            // The projection runs in the database query, so only the four assigned fields are
            // filled and other model properties keep their defaults. Under Arabic, employee code
            // 12 shows as "12-" plus Arabic_Name, otherwise "12-" plus Name.
            return _dbContext.EmployeesSkills.Where(x => x.CreatedBy == curentUser).Select(x => new EmployeeSkillModel
            {
                EmployeeName = LanguageId == Languages.Arabic ? x.Employee.EmployeeCode + "-" + x.Employee.Arabic_Name : x.Employee.EmployeeCode + "-" + x.Employee.Name,
                SkillTypeName = LanguageId == Languages.Arabic ? x.SkillsType.Arabic_Name : x.SkillsType.Name,
                Percentage = x.Percentage,
                EmployeeSkillCode = x.EmployeeSkillCode
            }).ToList();
        }
        #endregion

        #region GetById
        public EmployeeSkillModel GetById(int id)
        {
            // Single throws when no row, or more than one row, has this code.
            return Mapper.Map<EmployeesSkill, EmployeeSkillModel>(_dbContext.EmployeesSkills.Single(p => p.EmployeeSkillCode == id));
        }

        #endregion

        #region ValidateAddEmployeeSkills
        public int ValidateAddEmployeeSkills(EmployeeSkillModel model)
        {
            // Loads this creator's rows for the employee once, so the loop checks each requested
            // skill in memory.
            var eSkillaList = _dbContext.EmployeesSkills.Where(p => p.CreatedBy == model.CreatedBy && p.EmployeeCode == model.EmployeeCode).ToList();
            foreach (var item in model.EmployeeSkillList)
            {
                // The first requested skill type already stored ends the check: stored types {3,
                // 5} and requested {4, 5} pass 4 and stop at 5.
                if (eSkillaList.Any(x => x.SkillTypeCode == item.SkillTypeCode))
                {
                    model.SkillTypeName = LanguageId == Languages.Arabic
                        ? _dbContext.SkillsTypes.FirstOrDefault(x => x.SkillTypeCode == item.SkillTypeCode).Arabic_Name
                        : _dbContext.SkillsTypes.FirstOrDefault(x => x.SkillTypeCode == item.SkillTypeCode).Name;
                    return -1;
                }
            }
            return 1;
        }
        #endregion

        #region Add
        public int Add(EmployeeSkillModel model)
        {
            // One entity is mapped once and reused: each pass overwrites Percentage and
            // SkillTypeCode with the item's values, adds it and saves.
            var eSkill = Mapper.Map<EmployeeSkillModel, EmployeesSkill>(model);
            foreach (var item in model.EmployeeSkillList)
            {
                eSkill.Percentage = item.Percentage;
                eSkill.SkillTypeCode = item.SkillTypeCode;
                _dbContext.EmployeesSkills.Add(eSkill);
                // Each pass saves separately, so OperationResult holds only the last save's row
                // count.
                OperationResult = _dbContext.SaveChanges();
            }
            // With an empty list nothing is saved and OperationResult's earlier value is returned.
            return OperationResult;
        }
        #endregion

        #region ValidateEmplyeeSkill
        public int ValidateEditEmplyeeSkill(EmployeeSkillModel model)
        {
            // Compares the editor's ModifiedBy with stored CreatedBy, and excludes the row being
            // edited so keeping its own skill type is not a clash.
            if (_dbContext.EmployeesSkills.Any(p => p.CreatedBy == model.ModifiedBy && p.EmployeeCode == model.EmployeeCode && p.SkillTypeCode == model.SkillTypeCode && p.EmployeeSkillCode != model.EmployeeSkillCode))
            {
                model.SkillTypeName = LanguageId == Languages.Arabic
                    ? _dbContext.SkillsTypes.FirstOrDefault(x => x.SkillTypeCode == model.SkillTypeCode).Arabic_Name
                    : _dbContext.SkillsTypes.FirstOrDefault(x => x.SkillTypeCode == model.SkillTypeCode).Name;
                return -1;
            }
            return 1;
        }
        #endregion

        #region Edit
        public void Edit(EmployeeSkillModel model)
        {
            // Single throws if the row is missing; SetValues copies each model property whose name
            // matches an entity property onto the tracked entity.
            var alater = _dbContext.EmployeesSkills.Single(p => p.EmployeeSkillCode == model.EmployeeSkillCode);
            _dbContext.Entry(alater).CurrentValues.SetValues(model);
            _dbContext.SaveChanges();
            // Set to 1 whatever SaveChanges returned, so an edit with no changes still reports 1.
            OperationResult = 1;
        }
        #endregion

        #region Delete
        public void Delete(int id)
        {
            var eSkill = _dbContext.EmployeesSkills.Single(p => p.EmployeeSkillCode == id);
            _dbContext.EmployeesSkills.Remove(eSkill);
            OperationResult = _dbContext.SaveChanges();
        }
        #endregion

        #region GetEmployeeSkillByEmployeeCode
        public List<EmployeeSkillModel> GetEmployeeSkillByEmployeeCode(int employeeCode)
        {
            // Builds one model per skill type from all the employee's rows, whoever created them.
            // EmployeeSkillCode holds the group key, the skill type code, not a row id; Percentage
            // is the group average, so ratings 60 and 80 give 70. Names and colour come from the
            // group's first row, highest average first.
            return _dbContext.EmployeesSkills.Include(x => x.SkillsType).Where(e => e.EmployeeCode == employeeCode).
                GroupBy(x => x.SkillTypeCode).
                Select(g => new EmployeeSkillModel
                {
                    EmployeeSkillCode = g.Key,
                    SkillTypeCode = g.FirstOrDefault().SkillTypeCode,
                    EmployeeCode = g.FirstOrDefault().EmployeeCode,
                    Percentage = g.Select(p => p.Percentage).Average(),
                    SkillsType = new SkillTypeModel
                    {
                        Arabic_Name = g.FirstOrDefault().SkillsType.Arabic_Name,
                        Name = g.FirstOrDefault().SkillsType.Name,
                        Color = g.FirstOrDefault().SkillsType.Color
                    }
                }).OrderByDescending(x => x.Percentage)
                .ToList();
        }
        #endregion

        #region GetAll
        /// <summary>
        /// To get   EmployeeSkillModel List
        /// </summary>
        /// <returns></returns>
        public List<EmployeeSkillModel> GetAll()
        {
            // Loads the whole table into memory before mapping, with no filter.
            return Mapper.Map<List<EmployeesSkill>, List<EmployeeSkillModel>>(_dbContext.EmployeesSkills.ToList());
        }
        #endregion

        #region GetAllEmployeeLog

        /// <summary>
        /// To get EmployeeSkillModel List By curent user and employee
        /// </summary>
        /// <param name="curentUser"></param>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        public List<EmployeeSkillModel> GetAllEmployeeLog(int curentUser, int employeeCode)
        {
            // Uses the same creator and employee filter but maps full entities through AutoMapper
            // instead of projecting selected fields.
            return Mapper.Map<List<EmployeesSkill>, List<EmployeeSkillModel>>(_dbContext.EmployeesSkills.Where(x => x.CreatedBy == curentUser && x.EmployeeCode == employeeCode).ToList());
        }
        #endregion

    }
}
