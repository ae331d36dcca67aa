/*
 * Provides read-only employee lookups over the personal and common Entity Framework contexts,
 * projecting rows into EmployeeModel lists or single records for pickers and profile views. Most
 * list queries follow the same pipeline: load the set of HR status codes with a direct Dapper
 * query, then filter Employees by location, position, section, level, allowed codes or search
 * text. An employee counts as active either by the Active flag when the country is "EG" or by
 * status membership otherwise. A location rule read once at construction is shared by the
 * location-aware queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BLL.Base;
using Dapper;
using DAL.Common;
using DAL.Personal;
using Models.Personal;
using Models.Base;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>
    {
        /// <summary>
        /// Set by Dispose so repeated calls skip releasing the context again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Personal context holding Employees and SecurityUsers; it is the only context released in
        /// Dispose.
        /// </summary>
        private readonly PersonalEntities _dbContext;
        /// <summary>
        /// Common context used for the configuration lookup in the constructor and for mobile app
        /// data in GetEmpMiniInfo.
        /// </summary>
        private readonly CommonEntities dbContext;
        /// <summary>
        /// Chooses how location-aware queries treat locationCode; fixed for the lifetime of the
        /// repository.
        /// </summary>
        private readonly bool _isLocationMandatory;
        public EmployeeRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            _dbContext = new PersonalEntities(connectionString);
            dbContext = new CommonEntities(connectionString);
            // Single requires exactly one row with this key, so a missing or duplicated entry
            // makes construction throw before any query can run.
            var config = dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory");
            _isLocationMandatory = Convert.ToBoolean(config.ConfigValue);
        }
        /// <summary>
        /// Releases the personal context only when called from Dispose(), not from a finalizer
        /// path; the flag is set in both cases.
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
            // Dispose(true) has already released the context, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Display strings prefix the employee code, e.g. code 1042 yields Name "1042 - " followed
        /// by the English name, and the same for Arabic_Name.
        /// </summary>
        public List<EmployeeModel> GetAll()
        {
            return _dbContext.Employees.Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
            }).ToList();
        }
        /// <summary>
        /// A null or empty filter short-circuits the predicate and returns every employee;
        /// otherwise a row matches when either "code - name" string contains the lowered filter.
        /// </summary>
        public List<EmployeeModel> GetAllEmployeeByFilter(string filter = "")
        {
            return _dbContext.Employees.Where(p =>
                    string.IsNullOrEmpty(filter) || ((p.EmployeeCode + " - " + p.Arabic_Name).ToLower()
                                                    .Contains(filter.ToLower()))|| ((p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower())))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// The default empty filter is contained in every string, so it matches all rows and only
        /// the userEmployee restriction applies.
        /// </summary>
        public List<EmployeeModel> GetAllFilter(List<int> userEmployee, string filter = "")
        {
            return _dbContext.Employees
                .Where(p => (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower())
                            || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                .Where(p => userEmployee.Contains(p.EmployeeCode))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// The status codes are fetched through a separate connection on the same connection string
        /// and turned into a list, so Entity Framework can send them to the database as a set of
        /// constant values.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByLocations(List<byte?> locationCodes, string country)
        {
            List<int> statusList;
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }

            // For "EG" the Active flag decides activity and statusList is not consulted; for any
            // other country an employee is kept only if its HRStatusCode is one of the active
            // status codes.
            return _dbContext.Employees
                .Where(p => locationCodes.Contains(p.LocationCode))
                .Where(p => (country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Unlike the location-based lists, names here are returned without the code prefix.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByPositions(List<string> positions, string country)
        {
            List<int> statusList;
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }

            return _dbContext.Employees
                .Where(p => positions.Contains(p.PositionCode))
                .Where(p => (country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Positions, sections and the activity rule are all required: an employee must satisfy
        /// every condition to be returned.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByPositionsAndSections(List<string> positions, List<string> sectionCodes, string country)
        {
            List<int> statusList;
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }

            return _dbContext.Employees
                .Where(p => positions.Contains(p.PositionCode))
                .Where(p => sectionCodes.Contains(p.SectionCode))
                .Where(p => (country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Sections are always required, while positions and levels go through WhereIf with a
        /// non-empty-list condition.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByPositionsAndLevel(List<string> sections, List<string> positions,
            List<byte> levels, string country)
        {
            // The list is built with ToList inside the using block, so the Dapper connection stays
            // open until the employee query has run.
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                var statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();

                return _dbContext.Employees
                    .Where(p => sections.Contains(p.SectionCode))
                    .WhereIf(positions.Count > 0, p => positions.Contains(p.PositionCode))
                    .WhereIf(levels.Count > 0, p => levels.Contains((byte)p.LevelCode))
                    .Where(p => (country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)))
                    .Select(s => new EmployeeModel
                    {
                        EmployeeCode = s.EmployeeCode,
                        Name = s.Name,
                        Arabic_Name = s.Arabic_Name
                    }).ToList();
            }
        }

        /// <summary>
        /// This status query reads every HRStatus row with no HRActive condition, and the status
        /// filter is added only for countries other than "EG"; for "EG" no activity filter is
        /// applied at all.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByFilter(byte? locationCode, string country, string filter)
        {
            List<int> statusList;
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus").ToList();
            }
            // With the location rule on, a null locationCode means any location and a value must
            // match exactly, e.g. 3 keeps only rows with LocationCode 3; with it off, locationCode
            // is ignored and any employee that has a location is kept.
            return _dbContext.Employees.Where(p => _isLocationMandatory ? (locationCode == null || p.LocationCode == locationCode): p.LocationCode != null)
                .WhereIf(country != "EG", p => statusList.Contains(p.HRStatusCode.Value))
                .Where(p => (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower())
                            || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Combines the location rule, the activity rule, the text search and membership in
        /// empUser; all four must hold.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySecEmpAndFilter(List<int> empUser, byte? locationCode, string country, string filter)
        {
            List<int> statusList;
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            return _dbContext.Employees.Where(p => _isLocationMandatory ? (locationCode == null || p.LocationCode == locationCode) : p.LocationCode != null)
                .Where(p => (country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)))
                .Where(p => (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower())
                            || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                .Where(p => empUser.Contains(p.EmployeeCode))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Same as GetEmployeesBySecEmpAndFilter without the text search.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySecEmp(List<int> empUser, byte? locationCode, string country)
        {
            List<int> statusList;
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            return _dbContext.Employees.Where(p => _isLocationMandatory ? (locationCode == null || p.LocationCode == locationCode) : p.LocationCode != null)
                .Where(p => (country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)))
                .Where(p => empUser.Contains(p.EmployeeCode))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Applies only the location rule and the activity rule, so every active employee in scope
        /// is returned.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByLocation(byte? locationCode, string country)
        {
            List<int> statusList;
            using (IDbConnection dbConnection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                //get status codes
                statusList = dbConnection.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            return _dbContext.Employees.Where(p => _isLocationMandatory ? (locationCode == null || p.LocationCode == locationCode) : p.LocationCode != null)
                .Where(p => (country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Returns null when no employee has this code; English_Name and Name both carry the
        /// English name.
        /// </summary>
        public EmployeeModel GetEmployeeName(int employeeId)
        {
            return _dbContext.Employees.Where(p => p.EmployeeCode == employeeId).Select(s => new EmployeeModel
            {
                English_Name = s.Name,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).FirstOrDefault();
        }

        /// <summary>
        /// Looks up the security user rather than the employee, so the code must be a
        /// SecurityUserCode.
        /// </summary>
        public EmployeeModel GetEmployeeNameByUserCode(int userCode)
        {
            return _dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(s => new EmployeeModel
            {
                English_Name = s.Name,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).FirstOrDefault();
        }
        /// <summary>
        /// Reads the core employee fields from the personal context, then checks the common context
        /// for mobile app data keyed by the same employee code.
        /// </summary>
        public EmployeeModel GetEmpMiniInfo(int empCode)
        {
            var result = _dbContext.Employees.Where(p => p.EmployeeCode == empCode).Select(e => new EmployeeModel
            {
                EmployeeCode = e.EmployeeCode,
                DivisionCode = e.DivisionCode,
                SectionCode = e.SectionCode,
                English_Name = e.Name,
                Arabic_Name = e.Arabic_Name,
                EMail = e.EMail,
                LevelCode = e.LevelCode,
                UserId = e.SecurityUsers.Select(p=>p.SecurityUserCode).FirstOrDefault(),
                Mobile = e.Mobile
            }).FirstOrDefault();
            // This second query runs on the common context, separate from the employee query
            // above.
            var empMobileAppData = dbContext.EmployeeMobileAppDatas.FirstOrDefault(x => x.EmployeeCode == empCode);
            if (empMobileAppData != null)
            {
                // When a mobile app record exists, its two WhatsApp parts are concatenated and
                // replace the Mobile value taken from the employee row.
                result.Mobile = empMobileAppData.WhatsappNumberKey + empMobileAppData.WhatsappNumber;
            }
            
            return result;
        }
    }
}
