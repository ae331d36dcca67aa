/*
 * Reads departments and department groups from an entity context and projects them into light
 * models for lists and lookups. Each department query builds a filter over Departments, such as
 * open status, division, location, the user's allowed codes or manager, and then maps each row to
 * a DepartmentModel. The DropDownTextKinds argument, where present, picks between the plain names
 * and names prefixed with the code and " - ". One CommonEntities context is created in the
 * constructor, shared by every query and released through Dispose. Results are materialized with
 * ToList or FirstOrDefault before returning, so no query is left for the caller to run.
 */
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Common
{
    /// <summary>
    /// Adds department queries on top of BaseRepository, handing the connection string and language
    /// to the base while opening its own context.
    /// </summary>
    public class DepartmentRepository : BaseRepository
    {
        /// <summary>
        /// Set once disposal has run, so a repeated Dispose call does not dispose the context a
        /// second time.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Created once per repository instance and used by every query method below.
        /// </summary>
        private readonly CommonEntities _dbContext;
        #region Constrauctors
        public DepartmentRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // The same connection string given to the base is used to open this repository's own
            // context.
            _dbContext = new CommonEntities(connectionString);
        }
        #endregion
        #region Public
        /// <summary>
        /// The context is released only when disposing is true, but the flag is set either way, so
        /// any later call does nothing.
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
            // Tells the runtime that no finalizer needs to run for this object, since its
            // resources have already been released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A null or empty divisionCode means every division. Closed departments are excluded. For
        /// example, with NameOnly a department coded D01 and named Sales yields Name "Sales", and
        /// with any other kind it yields "D01 - Sales", with the same treatment for Arabic_Name.
        /// </summary>
        public List<DepartmentModel> GetDepartments(string divisionCode, DropDownTextKinds textKind)
        {
            // Only the query is built here. Nothing runs against the database until one of the
            // ToList calls below.
            var items = _dbContext.Departments.Where(p => p.Closed == false && (string.IsNullOrEmpty(divisionCode) || p.DivisionCode == divisionCode));
            if (textKind == DropDownTextKinds.NameOnly)
                return items.Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
            else
                return items.Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.DepartmentCode + " - " + s.Name,
                    Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
                }).ToList();
        }


        /// <summary>
        /// Returns departments with code by divisions
        /// </summary>
        /// <param name="divisionCodes">Divisions codes</param>
        /// <returns>Lookup code and values</returns>
        public List<DepartmentModel> GetDepartmentsWithCodeByDivisions(List<string> divisionCodes)
        {
            // The division predicate is paired with a check that the list is non-null and has
            // entries, so the list is only read when there is something to match.
            var items = _dbContext.Departments.Where(p => p.Closed == false)
                                .WhereIf(divisionCodes != null && divisionCodes.Count > 0, p => divisionCodes.Contains(p.DivisionCode));
            // Unlike the overloads that take a text kind, this one always prefixes the code to
            // both names.
            return items.Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.DepartmentCode + " - " + s.Name,
                Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Returns departments that the user has permission to view them depending on specific location
        /// </summary>
        /// <param name="userDepartments">List of department codes that the user has permission to view them</param>
        /// <param name="locationCode">Location restriction on departments related to their divisions</param>
        public List<DepartmentModel> GetDepartmentsByLocationAndUSerDep(byte locationCode, List<string> userDepartments, DropDownTextKinds textKind, string divisionCode = null)
        {
            // A division whose MandatoryLocation is null has no location restriction and passes
            // for any locationCode. For example, with locationCode 3, divisions restricted to 3 or
            // unrestricted pass and one restricted to 5 is dropped. There is no empty-list
            // shortcut here, so an empty userDepartments simply matches no rows.
            var items = _dbContext.Departments.Where(p => p.Closed == false && userDepartments.Contains(p.DepartmentCode) && (p.Division.MandatoryLocation == null || p.Division.MandatoryLocation == locationCode) && (string.IsNullOrEmpty(divisionCode) || p.DivisionCode == divisionCode));
            if (textKind == DropDownTextKinds.NameOnly)
                return items.Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
            else
                return items.Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.DepartmentCode + " - " + s.Name,
                    Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Unlike the list methods, this projection also carries DivisionCode and ManagerCode. It
        /// also returns null for a code that belongs to a closed department or to no department.
        /// </summary>
        public DepartmentModel GetDepartmentByCode(string departmentCode)
        {
            // An empty or null departmentCode matches no department, so this returns null.
            return _dbContext.Departments.Where(p => p.Closed == false && (!string.IsNullOrEmpty(departmentCode) && p.DepartmentCode == departmentCode)).Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                DivisionCode = s.DivisionCode,
                ManagerCode = s.ManagerCode
            }).FirstOrDefault();
        }

        /// <summary>
        /// The same as the division overload of GetDepartments, with the added rule that the
        /// department's division must have no mandatory location or one equal to locationCode.
        /// </summary>
        public List<DepartmentModel> GetDepartments(byte locationCode, DropDownTextKinds textKind, string divisionCode = null)
        {
            var items = _dbContext.Departments.Where(p => (p.Division.MandatoryLocation == null
                || p.Division.MandatoryLocation == locationCode) && p.Closed == false && (string.IsNullOrEmpty(divisionCode) || p.DivisionCode == divisionCode));
            if (textKind == DropDownTextKinds.NameOnly)
                return items.Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();

            // Any text kind other than NameOnly falls through to the code-prefixed form.
            return items.Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.DepartmentCode + " - " + s.Name,
                Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
            }).ToList();
        }
        /// <summary>
        /// Returns departments that the user has permission to view them
        /// </summary>
        /// <param name="userDepartments">List of department codes</param>
        public List<DepartmentModel> GetUserDepartments(List<string> userDepartments, string divisionCode, DropDownTextKinds textKind)
        {
            // Returns early without a database call when the user has no departments.
            // userDepartments must not be null, because Any is called on it.
            if (!userDepartments.Any())
            {
                return new List<DepartmentModel>();
            }
            // Unlike GetDepartments, this query has no Closed filter, so closed departments in the
            // user's list are returned too.
            if (textKind == DropDownTextKinds.NameOnly)
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode)
                && (string.IsNullOrEmpty(divisionCode) || p.DivisionCode == divisionCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
            else
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode) && (string.IsNullOrEmpty(divisionCode) || p.DivisionCode == divisionCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.DepartmentCode + " - " + s.Name,
                    Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
                }).ToList();
        }
        /// <summary>
        /// Returns departments that the user has permission to view them
        /// </summary>
        /// <param name="userDepartments">List of department codes</param>
        public List<DepartmentModel> GetUserDepartments(List<string> userDepartments, List<string> divisionCodeList, DropDownTextKinds textKind)
        {
            // The same early return as the single-division overload, with the same non-null
            // requirement on userDepartments.
            if (!userDepartments.Any())
            {
                return new List<DepartmentModel>();
            }
            // Closed departments are not filtered out here. The division list applies only when it
            // is non-null and has entries.
            if (textKind == DropDownTextKinds.NameOnly)
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode))
                .WhereIf(divisionCodeList != null && divisionCodeList.Count > 0, p => divisionCodeList.Contains(p.DivisionCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
            else
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode))
                .WhereIf(divisionCodeList != null && divisionCodeList.Count > 0, p => divisionCodeList.Contains(p.DivisionCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.DepartmentCode + " - " + s.Name,
                    Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Applies no filter at all, so closed departments are included, always in the
        /// code-prefixed form.
        /// </summary>
        public List<DepartmentModel> GetAllDepartments()
        {
            return _dbContext.Departments.Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.DepartmentCode + " - " + s.Name,
                Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Returns every department whose ManagerCode equals employeeCode, including closed ones.
        /// </summary>
        public List<DepartmentModel> GetDepartmentEmpManger(int employeeCode)
        {
            return _dbContext.Departments.Where(x => x.ManagerCode == employeeCode).Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.DepartmentCode + " - " + s.Name,
                Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
            }).ToList();

        }
        /// <summary>
        /// Matching is case-insensitive against both "code - English name" and "code - Arabic
        /// name". For example, the filter "d01 - sa" matches code D01 named Sales. A null or empty
        /// filter returns every department, closed ones included.
        /// </summary>
        public List<DepartmentModel> GetFilterAllDepartments(string filter = "")
        {
            return _dbContext.Departments.Where(p => (string.IsNullOrEmpty(filter) || (p.DepartmentCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.DepartmentCode + " - " + p.Name).ToLower().Contains(filter.ToLower())) ).Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.DepartmentCode + " - " + s.Name,
                Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Returns a list rather than a single model, in the code-prefixed form. An unknown code
        /// gives an empty list, and closed departments are not excluded.
        /// </summary>
        public List<DepartmentModel> GetDepartmentByCodeForMulSelect(string departmentCode)
        {
            return _dbContext.Departments.Where(p => p.DepartmentCode == departmentCode).Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.DepartmentCode + " - " + s.Name,
                Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Looks up exactly the given codes with no Closed or division filter. An empty list
        /// returns at once without a query, and a null list fails at Any.
        /// </summary>
        public List<DepartmentModel> GetDepartmentsByCodes(List<string> userDepartments, DropDownTextKinds textKind)
        {
            if (!userDepartments.Any())
            {
                return new List<DepartmentModel>();
            }
            if (textKind == DropDownTextKinds.NameOnly)
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
            else
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.DepartmentCode + " - " + s.Name,
                    Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
                }).ToList();
        }


        /// <summary>
        /// Returns departments that the user has permission to view them
        /// </summary>
        /// <param name="userDepartments">List of department codes</param>
        public List<DepartmentModel> GetUserDepartmentsByManagerCode(List<string> userDepartments, int employeeCode, DropDownTextKinds textKind)
        {
            // The same empty-list shortcut as the other user-department methods. Here a department
            // must also be managed by employeeCode.
            if (!userDepartments.Any())
            {
                return new List<DepartmentModel>();
            }
            // A department is returned only if it is both in the user's list and managed by
            // employeeCode, whether or not it is closed.
            if (textKind == DropDownTextKinds.NameOnly)
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode)
                && (p.ManagerCode == employeeCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
            else
                return _dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode)
                && (p.ManagerCode == employeeCode)).Select(s => new DepartmentModel
                {
                    DepartmentCode = s.DepartmentCode,
                    Name = s.DepartmentCode + " - " + s.Name,
                    Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
                }).ToList();
        }

        public List<DepartmentModel> GetUserDepartments(int employeeCode)
        {
            // The first query loads the employee and reads its DepartmentCode. When no employee
            // has that code, dpt is null.
            var dpt = _dbContext.Employees.FirstOrDefault(w => w.EmployeeCode == employeeCode)?.DepartmentCode;

            // The second query fetches the employee's department, in the code-prefixed form and
            // without a Closed filter.
            return _dbContext.Departments.Where(p => p.DepartmentCode == dpt).Select(s => new DepartmentModel
            {
                DepartmentCode = s.DepartmentCode,
                Name = s.DepartmentCode + " - " + s.Name,
                Arabic_Name = s.DepartmentCode + " - " + s.Arabic_Name
            }).ToList();
        }


        public List<DepartmentsGroupModel> GetDepartmentsGroupList()
        {
            // Closed != true also keeps groups whose Closed value is null, whereas the department
            // queries use Closed == false.
            return _dbContext.DepartmentsGroups.Where(p => p.Closed != true).Select(s => new DepartmentsGroupModel
            {
                DepartmentGroupCode = s.DepartmentGroupCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }
        #endregion
    }
}
