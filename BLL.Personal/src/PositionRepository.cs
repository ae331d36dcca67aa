/*
 * Reads job positions from two entity contexts built on one connection string and maps them to
 * PositionModel for lookups, lists and drop-downs. Positions can be filtered by section through
 * Budgets rows, by employee, by level, or by position group. Salary bounds are checked against a
 * total salary. The repository owns both contexts and releases them in Dispose, so every query
 * must run before disposal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using BLL.Base;
using AutoMapper;
using Models.Base;
using Models.Personal;
using DAL.Personal;
using DALTATOArchitectureBase.ExtensionMethods;
using DbEntity = DAL.Personal;
using DbEntityCommon = DAL.Common;

namespace BLL.Personal
{
    public class PositionRepository : BaseRepository, IRepository<PositionModel, string>, IDisposable
    {
        /// <summary>
        /// Personal-schema context that backs the Positions, Budgets and Employees queries below.
        /// </summary>
        private readonly PersonalEntities _dbContext;
        /// <summary>
        /// Common-schema context; only the position-group queries use it.
        /// </summary>
        private readonly DbEntityCommon.CommonEntities dbContext;

        /// <summary>
        /// Set after the first Dispose call so the contexts are released at most once.
        /// </summary>
        bool _disposed;

        public PositionRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new PersonalEntities(connectionString);
            dbContext = new DbEntityCommon.CommonEntities(connectionString); ;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // With disposing false the contexts are left alone, so no managed objects are
                // touched.
                if (disposing)
                {
                    _dbContext.Dispose();
                    dbContext.Dispose();
                }
            }
            // Set outside the check, so a second call only rewrites the same flag.
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime no finalization is needed once the contexts are released here.
            GC.SuppressFinalize(this);
        }

        public string Add(PositionModel model)
        {
            throw new NotImplementedException();
        }

        public void Delete(string id)
        {
            throw new NotImplementedException();
        }

        public void Edit(PositionModel model)
        {
            throw new NotImplementedException();
        }

        public PositionModel GetById(string id)
        {
            // Single throws when no position, or more than one, has the given code.
            return _dbContext.Positions.Select(s => new PositionModel
            {
                PositionCode = s.PositionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                MinimumSalary = s.MinimumSalary,
                MaximumSalary = s.MaximumSalary
            }
                                    ).Single(p => p.PositionCode == id);
        }

        public List<PositionModel> GetAll()
        {
            return _dbContext.Positions.Select(s => new PositionModel
            {
                PositionCode = s.PositionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<string> GePositionCodes(string sectionCode)
        {
            // ToList runs this query first; Contains over the in-memory list then becomes a set
            // filter in the second query.
            var positionIds = _dbContext.Budgets.Where(p => p.SectionCode == sectionCode)
                 .Select(p => p.PositionCode).ToList();

            // Output is driven from Positions, so a code budgeted several times appears once, and
            // budget codes with no position row are dropped.
            var positions
                = _dbContext.Positions.Where(p => positionIds.Contains(p.PositionCode)).Select(s => s.PositionCode).ToList();

            return positions;
        }

        public List<PositionModel> GetPositionsBySection(string sectionCode)
        {
            // A null or empty section code falls through to the all-sections case, returning every
            // position that appears in any budget row.
            if (String.IsNullOrEmpty(sectionCode))
            {
                return GetPositionsBySections(null);
            }
            else
            {
                var sectionCodes = new List<string> { sectionCode };

                return GetPositionsBySections(sectionCodes);
            }
        }

        public List<PositionModel> GetPositionsBySections(List<string> sectionCodes)
        {
            // Kept as IQueryable so the budget lookup is composed into the position query as a
            // subquery instead of being loaded first.
            IQueryable<string> positionIds;

            // A null or empty list means no section filter rather than no result.
            if (sectionCodes != null && sectionCodes.Any())
            {
                positionIds = _dbContext.Budgets.Where(p => sectionCodes.Contains(p.SectionCode))
                  .Select(p => p.PositionCode).AsQueryable();
            }
            else
            {
                positionIds = _dbContext.Budgets.Select(p => p.PositionCode).AsQueryable();
            }

            var positions
                = _dbContext.Positions.Where(p => positionIds.Contains(p.PositionCode))
                            .Select(s => new PositionModel
                            {
                                PositionCode = s.PositionCode,
                                Name = s.PositionCode + " - " + s.Name,
                                Arabic_Name = s.PositionCode + " - " + s.Arabic_Name,
                                LevelCode = s.LevelCode,
                                MinimumSalary = s.MinimumSalary,
                                MaximumSalary = s.MaximumSalary
                            }).ToList();

            return positions;
        }

        public List<PositionModel> GetAllPositions(DropDownTextKinds textKind)
        {
            // OnlyLabel returns plain names; every other text kind gets the "code - name" form.
            if (textKind == DropDownTextKinds.OnlyLabel)
            {
                return _dbContext.Positions.Select(s => new PositionModel
                {
                    PositionCode = s.PositionCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    MinimumSalary = s.MinimumSalary,
                    MaximumSalary = s.MaximumSalary
                }).ToList();
            }
            else
            {
                return _dbContext.Positions.Select(s => new PositionModel
                   {
                       PositionCode = s.PositionCode,
                       Name = s.PositionCode + " - " + s.Name,
                       Arabic_Name = s.PositionCode + " - " + s.Arabic_Name,
                       MinimumSalary = s.MinimumSalary,
                       MaximumSalary = s.MaximumSalary
                   }).ToList();
            }
        }

        public bool CheckIsOverloadBudget(string positionCode, double totalSalary, out int status)
        {
            // A missing position leaves p null, and status stays 0 on every path that returns
            // false.
            var p = _dbContext.Positions.FirstOrDefault(h => h.PositionCode == positionCode);
            status = 0;

            // Returns false only when both bounds are null, including when p is null; with one
            // bound set, only that bound is checked, because comparisons with a null bound are
            // false.
            if (p?.MinimumSalary == null || p.MaximumSalary == null)
            {
                if (p?.MinimumSalary == null && p?.MaximumSalary == null)
                    return false;
            }
            // Example: bounds 1000 to 3000 with total 500 give status 1; 3500 gives status 2; 2000
            // or exactly 3000 returns false with status 0.
            if (p?.MinimumSalary > totalSalary)
            {
                status = 1;
                return true;
            }

            if (p?.MaximumSalary < totalSalary)
            {
                status = 2;
                return true;
            }

            return false;

        }

        public PositionModel GetPositionsByEmpCode(int employeeCode)
        {
            // FirstOrDefault yields null when no employee has this code.
            var positionCode = _dbContext.Employees.Where(p => p.EmployeeCode == employeeCode).Select(p => p.PositionCode).FirstOrDefault();
            // Single throws unless exactly one position has the looked-up code, so an employee
            // with no matching position raises an exception.
            return _dbContext.Positions.Select(s => new PositionModel
            {
                PositionCode = s.PositionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name

            }).Single(p => p.PositionCode == positionCode);



        }

        public List<PositionModel> GetAllPositionsBySectionCode(string sectionCode)
        {
            // Budget codes are loaded first; the projection then filters to the codes used by this
            // one section.
            var positionIds = _dbContext.Budgets.Where(p => p.SectionCode == sectionCode).Select(p => p.PositionCode).ToList();

            return _dbContext.Positions.Select(s => new PositionModel
            {
                PositionCode = s.PositionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                CentralCode = s.CentralCode,
                MinimumSalary = s.MinimumSalary,
                MaximumSalary = s.MaximumSalary
            }).Where(p => positionIds.Contains(p.PositionCode)).ToList();
        }

        public List<PositionModel> GetAllPositionsBySectionsCode(List<string> sectionsCode)
        {
            // Same two-step approach as the single-section version, but the names get the code
            // prefix; the caller must supply a non-null list.
            var positionIds = _dbContext.Budgets.Where(p => sectionsCode.Contains(p.SectionCode)).Select(p => p.PositionCode).ToList();

            return _dbContext.Positions.Select(s => new PositionModel
            {
                PositionCode = s.PositionCode,
                Name = s.PositionCode + " - " + s.Name,
                Arabic_Name = s.PositionCode + " - " + s.Arabic_Name,
                MinimumSalary = s.MinimumSalary,
                MaximumSalary = s.MaximumSalary
            }).Where(p => positionIds.Contains(p.PositionCode)).ToList();
        }

        public List<Models.Common.PositionsGroupModel> GetPositionsGroupList()
        {
            // Closed != true keeps groups whose Closed flag is false or null.
            return dbContext.PositionsGroups.Where(p => p.Closed != true).Select(s => new Models.Common.PositionsGroupModel
            {
                PositionGroupCode = s.PositionGroupCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<PositionModel> GetAllPositionsByGroupCode(List<int?> positionGroupCodes)
        {
            // Reads Positions from the common context, not the personal one; the filter condition
            // is true only for a non-null, non-empty list of group codes.
            return dbContext.Positions.WhereIf(positionGroupCodes != null && positionGroupCodes.Count > 0, p => positionGroupCodes.Contains(p.PositionGroupCode))
                           .Select(s => new PositionModel { PositionCode = s.PositionCode,
                               Name = s.PositionCode + " - " + s.Name,
                               Arabic_Name = s.PositionCode + " - " + s.Arabic_Name,
                               MinimumSalary = s.MinimumSalary,
                               MaximumSalary = s.MaximumSalary
                           }).ToList();
        }

        public List<PositionModel> GetAllPositionsByLevelCode(List<byte?> levelCodes)
        {
            // The level filter condition is true only for a non-empty list; names are returned
            // without the code prefix.
            return _dbContext.Positions.WhereIf(levelCodes != null && levelCodes.Count > 0, p => levelCodes.Contains(p.LevelCode))
                           .Select(s => new PositionModel { PositionCode = s.PositionCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
        }
    }
}
