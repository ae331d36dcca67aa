/*
 * Reads divisions, projects and division groups from a CommonEntities context that the repository
 * creates and disposes itself, and turns them into display models for lists and lookups. Several
 * queries first read the "LocationManadatory" configuration row, and only when it parses as true
 * do they filter by the division's MandatoryLocation. Methods differ in whether closed divisions
 * are left out and in how the display text is built: plain names, "code-name" or "code - name".
 * Every query is run at once with ToList, FirstOrDefault or Single, so callers get results that
 * are already loaded.
 */
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.Common
{
    public class DivisionRepository : BaseRepository
    {
        private bool _disposed;
        /// <summary>
        /// Created in the constructor and used by every query; it is released only through Dispose.
        /// </summary>
        private readonly CommonEntities _dbContext;


        public DivisionRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// The context is released only when disposing is true, and the flag turns any later call
        /// into a no-op. A call with false sets the flag without releasing the context.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
                if (disposing)
                    _dbContext.Dispose();
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns open divisions with plain names. When the configuration flag is true, the
        /// location filter is passed to WhereIf with the condition locationCode.HasValue. A null or
        /// empty fatherCode sends a false condition to the parent-code filter.
        /// </summary>
        public List<DivisionModel> GetDivisions(byte? locationCode, string fatherCode)
        {
            // Single throws if the configuration row is missing or duplicated, and
            // Convert.ToBoolean throws on text other than true or false in any letter case. Each
            // method below that reads this row does the same.
            if (System.Convert.ToBoolean(_dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue))
            {
                return _dbContext.Divisions

                    .Where(p => p.Closed == false)
                    .WhereIf(locationCode.HasValue, p => locationCode == null || p.MandatoryLocation == locationCode)
                    .WhereIf(!string.IsNullOrEmpty(fatherCode), p => p.FatherCode == fatherCode)
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.Name,
                        Arabic_Name = s.Arabic_Name
                    }).ToList();
            }
            return _dbContext.Divisions
                    .Where(p => p.Closed == false)
                    .WhereIf(!string.IsNullOrEmpty(fatherCode), p => p.FatherCode == fatherCode)
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.Name,
                        Arabic_Name = s.Arabic_Name
                    }).ToList();
        }
        /// <summary>
        /// Builds "code-name" text, for example code "D01" and name "Sales" give "D01-Sales". The
        /// location list is matched against MandatoryLocation only when the flag is true, and
        /// WhereIf receives a false condition for a null or empty list.
        /// </summary>
        public List<DivisionModel> GetDivisionsWithCodeByLocations(List<int?> locationCodes)
        {
            if (System.Convert.ToBoolean(_dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue))
            {
                return this._dbContext.Divisions
                    .Where(p => p.Closed == false)
                    .WhereIf(locationCodes != null && locationCodes.Count > 0, p => locationCodes.Contains(p.MandatoryLocation))
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.DivisionCode + "-" + s.Name,
                        Arabic_Name = s.DivisionCode + "-" + s.Arabic_Name
                    })
                    .ToList();
            }

            // With the flag false, the locations argument is ignored and every open division is
            // returned.
            return this._dbContext.Divisions
                .Where(p => p.Closed == false)
                .Select(s => new DivisionModel
                {
                    DivisionCode = s.DivisionCode,
                    Name = s.DivisionCode + "-" + s.Name,
                    Arabic_Name = s.DivisionCode + "-" + s.Arabic_Name
                })
                .ToList();
        }
        /// <summary>
        /// Same "code-name" text as above, but filters on a single optional location: a null
        /// locationCode keeps every open division even when the flag is true.
        /// </summary>
        public List<DivisionModel> GetDivisionsWithCodes(byte? locationCode)
        {
            if (System.Convert.ToBoolean(_dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue))
            {
                return this._dbContext.Divisions
                    .Where(p => p.Closed == false)
                    .Where(p => locationCode == null || p.MandatoryLocation == locationCode)
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.DivisionCode + "-" + s.Name,
                        Arabic_Name = s.DivisionCode + "-" + s.Arabic_Name
                    })
                    .ToList();
            }

            return this._dbContext.Divisions
                .Where(p => p.Closed == false)
                .Select(s => new DivisionModel
                {
                    DivisionCode = s.DivisionCode,
                    Name = s.DivisionCode + "-" + s.Name,
                    Arabic_Name = s.DivisionCode + "-" + s.Arabic_Name
                })
                .ToList();
        }
        /// <summary>
        /// Returns no rows for an empty code list without querying. Closed divisions are not
        /// filtered out here. DropDownTextKinds.Code gives the plain names, and any other kind
        /// gives "code - name" text with spaces around the dash.
        /// </summary>
        public List<DivisionModel> GetUserDivisions(List<string> userDivisions, DropDownTextKinds textKind)
        {
            if (!userDivisions.Any())
            {
                return new List<DivisionModel>();
            }
            if (textKind == DropDownTextKinds.Code)
            {
                return this._dbContext.Divisions.Where(p => userDivisions.Contains(p.DivisionCode))
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.Name,
                        Arabic_Name = s.Arabic_Name
                    }).ToList();
            }
            else
            {
                return this._dbContext.Divisions.Where(p => userDivisions.Contains(p.DivisionCode))
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.DivisionCode + " - " + s.Name,
                        Arabic_Name = s.DivisionCode + " - " + s.Arabic_Name
                    }).ToList();
            }
        }

        /// <summary>
        /// Returns every division whose ManagerCode equals the employee code, open or closed, with
        /// "code - name" text.
        /// </summary>
        public List<DivisionModel> GetDivisionEmpManger(int employeeCode)
        {
            return _dbContext.Divisions
                .Where(x => x.ManagerCode == employeeCode)
                .Select(s => new DivisionModel
                {
                    DivisionCode = s.DivisionCode,
                    Name = s.DivisionCode + " - " + s.Name,
                    Arabic_Name = s.DivisionCode + " - " + s.Arabic_Name
                }).ToList();
        }
        /// <summary>
        /// Returns all divisions, including closed ones, with "code - name" text.
        /// </summary>
        public List<DivisionModel> GetAllDivisions()
        {
            return this._dbContext.Divisions.Select(s => new DivisionModel
            {
                DivisionCode = s.DivisionCode,
                Name = s.DivisionCode + " - " + s.Name,
                Arabic_Name = s.DivisionCode + " - " + s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// An empty filter (the default) returns every division. Otherwise the filter is lowercased
        /// and searched for in the "code - Arabic name" and "code - name" strings, so code "D01"
        /// matches both "D01 - Sales" and "d01".
        /// </summary>
        public List<DivisionModel> GetFilterAllDivisions(string filter = "")
        {
            return this._dbContext.Divisions.Where(p => string.IsNullOrEmpty(filter) || (p.DivisionCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.DivisionCode + " - " + p.Name).Contains(filter.ToLower())).Select(s => new DivisionModel
            {
                DivisionCode = s.DivisionCode,
                Name = s.DivisionCode + " - " + s.Name,
                Arabic_Name = s.DivisionCode + " - " + s.Arabic_Name
            }).ToList();
        }
        /// <summary>
        /// Returns a list that holds the matching division, or is empty if none matches, with "code
        /// - name" text. Compare GetDivisionByDivCode and GetDivision, which return a single model
        /// or null.
        /// </summary>
        public List<DivisionModel> GetDivisionByCode(string divisionCode)
        {
            return this._dbContext.Divisions.Where(p => p.DivisionCode == divisionCode).Select(s => new DivisionModel
            {
                DivisionCode = s.DivisionCode,
                Name = s.DivisionCode + " - " + s.Name,
                Arabic_Name = s.DivisionCode + " - " + s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Returns the first match with plain names, or null when no division has this code.
        /// </summary>
        public DivisionModel GetDivisionByDivCode(string divisionCode)
        {
            return this._dbContext.Divisions.Where(p => p.DivisionCode == divisionCode).Select(s => new DivisionModel
            {
                DivisionCode = s.DivisionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as GetDivisionByDivCode, but the names carry the "code - " prefix.
        /// </summary>
        public DivisionModel GetDivision(string divisionCode)
        {
            return _dbContext.Divisions.Where(p => p.DivisionCode == divisionCode).Select(s => new DivisionModel
            {
                DivisionCode = s.DivisionCode,
                Name = s.DivisionCode + " - " + s.Name,
                Arabic_Name = s.DivisionCode + " - " + s.Arabic_Name
            }).FirstOrDefault();
        }
        public List<DivisionModel> GetDivisionsByUser(List<string> userDivisions, byte? locationCode)
        {
            // The configuration row is read before the empty-list check, so it must exist even
            // when userDivisions is empty.
            var isLocationRes = System.Convert
                               .ToBoolean(_dbContext.ConfigParameters
                               .Single(p => p.ConfigKey == "LocationManadatory").ConfigValue);
            if (!userDivisions.Any())
            {
                return new List<DivisionModel>();
            }
            // With the flag true, a null locationCode still keeps every open division in the
            // user's list. With the flag false, locationCode is ignored.
            if (isLocationRes)
            {
                return _dbContext.Divisions
                    .Where(p => p.Closed == false)
                    .Where(p => locationCode == null || p.MandatoryLocation == locationCode)
                    .Where(p => userDivisions.Contains(p.DivisionCode))
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.Name,
                        Arabic_Name = s.Arabic_Name
                    }).ToList();
            }
            return _dbContext.Divisions
                    .Where(p => p.Closed == false)
                    .Where(p => userDivisions.Contains(p.DivisionCode))
                    .Select(s => new DivisionModel
                    {
                        DivisionCode = s.DivisionCode,
                        Name = s.Name,
                        Arabic_Name = s.Arabic_Name
                    }).ToList();
        }
        public List<DivisionModel> GetUserDivisions(int employeeCode)
        {
            // Looks up the employee's own division code. If no employee matches, the
            // null-conditional operator leaves divisionCode null.
            string divisionCode = _dbContext.Employees.FirstOrDefault(w => w.EmployeeCode == employeeCode)?.DivisionCode;

            // Returns at most the employee's single division, open or closed, with plain names.
            return _dbContext.Divisions
                .Where(p => p.DivisionCode == divisionCode)
                .Select(s => new DivisionModel
                {
                    DivisionCode = s.DivisionCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                })
                .ToList();
        }

        /// <summary>
        /// Lists every project with "code - name" text. Projects have no Closed filter here.
        /// </summary>
        public List<ProjectsModel> GetAllProjects()
        {
            return this._dbContext.Projects.Select(s => new ProjectsModel
            {
                ProjectCode = s.ProjectCode,
                Name = s.ProjectCode + " - " + s.Name,
                Arabic_Name = s.ProjectCode + " - " + s.Arabic_Name
            }).ToList();
        }

        public List<DivisionsGroupModel> GetDivisionsGroupList()
        {
            // Keeps groups whose Closed value is anything other than true and uses plain names.
            return this._dbContext.DivisionsGroups.Where(p => p.Closed != true).Select(s => new DivisionsGroupModel
            {
                DivisionGroupCode = s.DivisionGroupCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }
    }
}
