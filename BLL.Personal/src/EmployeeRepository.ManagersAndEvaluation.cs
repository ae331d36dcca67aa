/*
 * Queries employees and organisation units to find managers and to build lists of people an
 * employee may evaluate. The lookups run LINQ queries through _dbContext and return a single code
 * or name, or the default when no row matches. The evaluation methods first read the active HR
 * status codes with Dapper on a separate SqlConnection, then filter employees by a country rule
 * and a list of allowed codes. GetTargetEmployeeForEvaluation passes that filtered query on by
 * category type, and the colleague helper uses the manager lookups to remove managers from the
 * result.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using BLL.Base;
using Models.Personal;
using DAL.Personal;
using System.Data.SqlClient;
using Dapper;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        /// <summary>
        /// Limits the result to empSearch.UserEmployees and applies the location rule from
        /// _isLocationMandatory. When it is true, a null search LocationCode means any location,
        /// otherwise the location must match; when it is false, only employees with some location
        /// are kept. Only code and both names are projected.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByHierarchy(EmployeeSearch empSearch)
        {
            
            var query = _dbContext.Employees.Where(p => empSearch.UserEmployees.Contains(p.EmployeeCode))
                                            .Where(p =>_isLocationMandatory ? (empSearch.LocationCode == null || p.LocationCode == empSearch.LocationCode) : (p.LocationCode !=null));
                                        
            // The most specific search code wins: section, then department, then division. For
            // example, an empty SrchSectionCode and a SrchDepartmentCode of "D1" take the
            // department branch. Only that branch and the division branch also require the section
            // to be in empSearch.SectionCode.
            if (!string.IsNullOrEmpty(empSearch.SrchSectionCode))
            {
                return query.Where(p => p.SectionCode == empSearch.SrchSectionCode).Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
            }
            else if (!string.IsNullOrEmpty(empSearch.SrchDepartmentCode))
            {
                return query.Where(p => p.DepartmentCode == empSearch.SrchDepartmentCode).Where(p => empSearch.SectionCode.Contains(p.SectionCode)).Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
            }
            // This is the fallback whenever both section and department search codes are null or
            // empty, whatever SrchDivisionCode holds.
            return query.Where(p => p.DivisionCode == empSearch.SrchDivisionCode).Where(p => empSearch.SectionCode.Contains(p.SectionCode)).Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
        }

        /// <summary>
        /// The projection is to int?, so FirstOrDefault returns null when no security user matches.
        /// </summary>
        public int? GetUserIdByEmployeeCode(int employeeCode)
        {
            return _dbContext.SecurityUsers.Where(p => p.EmployeeCode == employeeCode).Select(a => (int?)a.SecurityUserCode).FirstOrDefault();
        }

        public string GetDepartmentCodeEmpCode(int employeeCode)
        {
            // Returns null when no employee has this code, and likewise in GetSectionCodeEmpCode.
            return _dbContext.Employees.Where(p => p.EmployeeCode == employeeCode).Select(a => a.DepartmentCode).FirstOrDefault(); 
        }

        public string GetSectionCodeEmpCode(int employeeCode)
        {
            return _dbContext.Employees.Where(p => p.EmployeeCode == employeeCode).Select(a => a.SectionCode).FirstOrDefault();
        }

        public List<EmployeeModel> GetEmpDataLst()
        {
            // Loads every employee row, projected to section, code and cost center only, with no
            // filtering.
            return _dbContext.Employees.Select(a => new EmployeeModel { SectionCode = a.SectionCode, EmployeeCode = a.EmployeeCode, CostCenter = a.CostCenter }).ToList();
        }

        public int? GetMangerCodeByEmployee(int employeeCode)
        {
            // The employee code is matched against EmployeeExtendCode, so this returns the direct
            // manager recorded on the employee's extension row. This and the unit lookups below
            // return the default of the projected value when no row matches.
            return _dbContext.EmployeesExtends.Where(p => p.EmployeeExtendCode == employeeCode).Select(a => a.ManagerCode).FirstOrDefault();
        }

        public int? GetMangerCodeBySectionCode(string sectionCode)
        {
            return _dbContext.Sections.Where(p => p.SectionCode == sectionCode).Select(a => a.ManagerCode).FirstOrDefault();
        }

        public int? GetMangerCodeByDepCode(string departmentCode)
        {
            return _dbContext.Departments.Where(p => p.DepartmentCode == departmentCode).Select(a => a.ManagerCode).FirstOrDefault();
        }

        public int? GetMangerCodeByDivisionCode(string divisionCode)
        {
            return _dbContext.Divisions.Where(p => p.DivisionCode == divisionCode).Select(a => a.ManagerCode).FirstOrDefault();
        }

        public int? GetMangerCodeByLocationCode(byte locationCode)
        {
            return _dbContext.Locations.Where(p => p.LocationCode == locationCode).Select(a => a.ManagerCode).FirstOrDefault();
        }

        /// <summary>
        /// Builds the list of employees this evaluator may rate, excluding the evaluator. For
        /// country "EG" the Active flag decides who counts as current; elsewhere HRStatusCode must
        /// be one of the active HR statuses.
        /// </summary>
        public List<EmployeeModel> GetAllowedEvaluateForEvaluation(List<int> availableEvaluationEmployeeIdz, string country,int employeeCode)
        {
            List<int> statusList;
            // The status codes are read on their own connection, disposed straight away. The
            // resulting list is then embedded in the Entity Framework query as a Contains filter.
            // Every evaluation method here repeats this read on each call.
            using (IDbConnection db = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = db.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            var query = _dbContext.Employees.AsQueryable().Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value)).Where(p => availableEvaluationEmployeeIdz.Contains(p.EmployeeCode) && p.EmployeeCode != employeeCode);
            // Labels combine code and name, so code 1050 with name "Sam" becomes "1050 - Sam";
            // Arabic_Name gets the same prefix.
            return query.Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode }).ToList();
        }

        /// <summary>
        /// Unlike the overload below, nobody is excluded, the level test is inclusive, and a null
        /// levelCode is not treated as "no filter".
        /// </summary>
        public List<EmployeeModel> GetAllowedEvaluateByLevelCode(List<int> availableEvaluationEmployeeIdz, string country, byte? levelCode)
        {
            List<int> statusList;
            using (IDbConnection db = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = db.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            var query = _dbContext.Employees.AsQueryable()
                        .Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                        .Where(p => availableEvaluationEmployeeIdz.Contains(p.EmployeeCode))
                        .Where(p => p.LevelCode >= levelCode);
            return query.Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode, LevelCode = s.LevelCode }).ToList();
        }

        /// <summary>
        /// Each extra filter switches off when its argument is missing: a null employeeCode
        /// excludes nobody, and a null or empty departmentCode allows any department. A null
        /// levelCode allows any level. The level test is strict, so levelCode 3 keeps levels 4 and
        /// up, while the other overload keeps 3 and up.
        /// </summary>
        public List<EmployeeModel> GetAllowedEvaluateByLevelCode(List<int> availableEvaluationEmployeeIdz, string country, int? employeeCode, byte? levelCode, string departmentCode = "")
        {
            List<int> statusList;
            using (IDbConnection db = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = db.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            var query = _dbContext.Employees.AsQueryable()
                        .Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                        .Where(p => availableEvaluationEmployeeIdz.Contains(p.EmployeeCode))
                        .Where(p => employeeCode == null || p.EmployeeCode != employeeCode)
                        .Where(p => String.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                        .Where(p => levelCode == null || p.LevelCode > levelCode);
            return query.Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode, LevelCode = s.LevelCode }).ToList();
        }

        public List<EmployeeModel> GetTargetEmployeeForEvaluation(List<int> availableEvaluationEmployeeIdz, int categoryTypeCode, int employeeCode, List<string> relatedSectionLst, string country, string strEvaluationDepartmentCode, string strEvaluationSectionCode)
        {
            List<int> statusList;
            using (IDbConnection db = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = db.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            // This base query, active, allowed and not the evaluator, is shared by every category
            // branch below.
            var query = _dbContext.Employees.AsQueryable()
                 .Where(p =>country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                 .Where(p => availableEvaluationEmployeeIdz.Contains(p.EmployeeCode) && p.EmployeeCode != employeeCode).AsQueryable();
            // The single user type is worked out before the branch, but only the Strategic and
            // Functional branches use it.
            var userTypeCode = GetUserType(employeeCode, categoryTypeCode);
            if(categoryTypeCode == (int)Common.CategoryTypeEnum.Business)
            {
                List<int> emplst = new List<int>();
                // In the Business case the evaluator may hold several user types. The codes found
                // for each type are merged, and any duplicates do no harm because the list is only
                // used in a Contains filter.
                foreach(var myUserType in GetUserTypeLst(employeeCode, categoryTypeCode))
                {
                    var empCodes = GetTargetEmployeeForEvaluationPresidents(employeeCode, myUserType, query);
                    emplst.AddRange(empCodes);
                }
                // If no user type yields any codes, emplst is empty and the result is an empty
                // list.
                return query.Where(p => emplst.Contains(p.EmployeeCode)).Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode }).ToList();
            }
            else if (categoryTypeCode == (int)Common.CategoryTypeEnum.Strategic)
            {
                return GetTargetEmployeeForEvaluationSubordinates(employeeCode, userTypeCode, query, strEvaluationDepartmentCode, strEvaluationSectionCode);
            }
            else if(categoryTypeCode == (int)Common.CategoryTypeEnum.Functional)
            {
                return GetTargetEmployeeColleaguesOfSameDepartment(employeeCode, userTypeCode, query, strEvaluationDepartmentCode, strEvaluationSectionCode);
            }
            else if(categoryTypeCode == (int)Common.CategoryTypeEnum.SelfEval)
            {
                // Self evaluation keeps only employees whose section is in relatedSectionLst.
                return query.Where(p => relatedSectionLst.Contains(p.SectionCode)).Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode }).ToList();
            }

            // Any other category type gets an empty list.
            return new List<EmployeeModel>();
        }

        //Colleagues of same Department
        private List<EmployeeModel> GetTargetEmployeeColleaguesOfSameDepartment(int employeeCode, int userTypeCode, IQueryable<Employee> query,string strEvaluationDepartmentCode,string strEvaluationSectionCode)
        {
            // A department manager evaluates everyone in the evaluated department except the
            // department's manager. The evaluator is already excluded by the base query.
            if (userTypeCode == (int)Common.UserTypeEnum.DepartmentManager)
            {
                var mangercode = GetMangerCodeByDepCode(strEvaluationDepartmentCode);
                return query.Where(p => p.DepartmentCode == strEvaluationDepartmentCode && p.EmployeeCode != mangercode).Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode }).ToList();
            }
            else if (userTypeCode == (int)Common.UserTypeEnum.SectionManager)
            {
                // A section manager rates department colleagues but not his own direct reports,
                // those whose ManagerCode is the evaluator. The department manager and the
                // evaluated section's manager are also left out.
                var departMangercode = GetMangerCodeByDepCode(strEvaluationDepartmentCode);
                var sectionMangercode = GetMangerCodeBySectionCode(strEvaluationSectionCode);
                return query.Where(p => p.DepartmentCode == strEvaluationDepartmentCode && p.EmployeesExtend.ManagerCode != employeeCode && p.EmployeeCode != departMangercode
                                        && p.EmployeeCode != sectionMangercode ).Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode }).ToList();
            }
            else if(userTypeCode == (int)Common.UserTypeEnum.Employee)
            {
                // A plain employee rates department colleagues, leaving out the department
                // manager, the section manager and their own direct manager. For example, with
                // department manager 10, section manager 20 and direct manager 30, only codes
                // other than 10, 20 and 30 remain.
                var departMangercode = GetMangerCodeByDepCode(strEvaluationDepartmentCode);
                var sectionMangercode = GetMangerCodeBySectionCode(strEvaluationSectionCode);
                var directManagerCode = GetMangerCodeByEmployee(employeeCode);
                return query.Where(p => p.DepartmentCode == strEvaluationDepartmentCode).Where(p=> p.EmployeeCode != departMangercode && p.EmployeeCode != sectionMangercode && p.EmployeeCode != directManagerCode).
                                                    Select(s => new EmployeeModel { EmployeeCode = s.EmployeeCode, Name = s.EmployeeCode + " - " + s.Name, Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode }).ToList();
            }
            // Any other user type has no colleagues to evaluate in this category, so the list is
            // empty.
            return new List<EmployeeModel>();
        }
    }
}
