/*
 * Reads organisational sections, and section groups, from the shared `CommonEntities` context and
 * returns them as lightweight models for drop-downs, filters and API calls. Each query method
 * builds a LINQ query over `_dbContext.Sections`, adds its optional filters, and runs it once with
 * `ToList` or `FirstOrDefault`. Most list methods skip closed sections and either keep raw names
 * or prefix them with the section code. The context is created in the constructor and used by
 * every query until `Dispose` releases it.
 */
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;
using Models.WorkFlow.ApiDto;

namespace BLL.Common
{
    public class SectionRepository : BaseRepository
    {
        private bool _disposed;
        /// <summary>
        /// Created once per repository and used by every query below, so all calls on one instance
        /// share one context.
        /// </summary>
        private readonly CommonEntities _dbContext;

        public SectionRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// The `disposing` check keeps the managed context from being touched when the call does
        /// not come from `Dispose()`; `_disposed` is set either way, so later calls never dispose
        /// the context a second time.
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

        #region HeaderFunctions
        /// <summary>
        /// Returns the codes of open sections only. A null or empty `departmentCode` turns the
        /// department test into a no-op, so every open section code is returned.
        /// </summary>
        public List<string> GetSectionCodes(string departmentCode)
        {
            return _dbContext.Sections
                .Where(p => p.Closed == false)
                .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Select(p => p.SectionCode)
                .ToList();
        }

        /// <summary>
        /// With `DropDownTextKinds.Arabic`, both name fields hold the raw names. Any other kind
        /// prefixes each with the code, so code "S01" and name "Sales" give Name "S01 - Sales". As
        /// in `GetSectionCodes`, an empty `departmentCode` means no department filter.
        /// </summary>
        public List<SectionModel> GetSections(string departmentCode, DropDownTextKinds textKind)
        {
            var query = _dbContext.Sections
                .Where(p => p.Closed == false)
                .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode);
            return textKind == DropDownTextKinds.Arabic ?

                query.Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.Name, Arabic_Name = s.Arabic_Name })
                    .ToList()
                    :
                    query.Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                    .ToList();

        }

        /// <summary>
        /// When `departmentCodes` is null or empty, the condition passed to `WhereIf` is false.
        /// Otherwise only sections whose department is in the list are kept, and names are always
        /// code-prefixed.
        /// </summary>
        public List<SectionModel> GetSectionsWithCodeByDepartments(List<string> departmentCodes)
        {

            return _dbContext.Sections
                .Where(p => p.Closed == false)
                .WhereIf(departmentCodes != null && departmentCodes.Count > 0, p => departmentCodes.Contains(p.DepartmentCode))
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();


        }

        /// <summary>
        /// Returns null when no section has this code; closed sections are not excluded.
        /// `DivisionCode` is read through the `Department` navigation, so it comes from the
        /// section's department row. The default kind is Arabic, which keeps the names unprefixed.
        /// </summary>
        public SectionModel GetSectionByCode(string sectionCode, DropDownTextKinds textKind = DropDownTextKinds.Arabic)
        {
            return textKind == DropDownTextKinds.Arabic ?

                _dbContext.Sections
                .Where(p => p.SectionCode == sectionCode)
                .Select(s => new SectionModel {SectionCode = s.SectionCode, Name = s.Name, Arabic_Name = s.Arabic_Name,DepartmentCode = s.DepartmentCode,DivisionCode = s.Department.DivisionCode,ManagerCode = s.ManagerCode })
                .FirstOrDefault() :
                _dbContext.Sections
                .Where(p => p.SectionCode == sectionCode)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name, DepartmentCode = s.DepartmentCode, DivisionCode = s.Department.DivisionCode, ManagerCode = s.ManagerCode })
                .FirstOrDefault();
        }


        /// <summary>
        /// A section passes the location test when its division has no `MandatoryLocation` or when
        /// that value equals `locationCode`. For `locationCode` 3, divisions with no value or with
        /// 3 pass, and a division with 5 is dropped.
        /// </summary>
        public List<SectionModel> GetSections(byte locationCode, string departmentCode = null)
        {
            return _dbContext.Sections
                .Where(p => p.Closed == false)
                .Where(p => p.Department.Division.MandatoryLocation.HasValue == false || p.Department.Division.MandatoryLocation == locationCode)
                .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// Combines the location rule of `GetSections(byte, string)` with a text filter. An empty
        /// filter keeps every open section at the location. Otherwise the filter text is searched
        /// for inside "code - name", once with the Arabic name and once with the other name, and a
        /// match in either keeps the row.
        /// </summary>
        public List<SectionModel> GetSectionsFilter(byte locationCode, string filter = "")
        {
            return _dbContext.Sections
                .Where(p => p.Closed == false)
                .Where(p => p.Department.Division.MandatoryLocation.HasValue == false || p.Department.Division.MandatoryLocation == locationCode)
                .Where(p => string.IsNullOrEmpty(filter)
                    || ((p.SectionCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()))
                    || ((p.SectionCode + " - " + p.Name).Contains(filter.ToLower())))
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// An empty `userSections` list returns at once without a query. Closed sections are not
        /// filtered out here; only membership in the list and the location rule apply.
        /// </summary>
        public List<SectionModel> GetUserSectionsByLocation(List<string> userSections, byte locationCode)
        {
            if (!userSections.Any())
            {
                return new List<SectionModel>();
            }
            return _dbContext.Sections
                .Where(p => userSections.Contains(p.SectionCode))
                .Where(p => p.Department.Division.MandatoryLocation.HasValue == false || p.Department.Division.MandatoryLocation == locationCode)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                    .ToList();
        }

        /// <summary>
        /// Same query as `GetUserSectionsByLocation`, but it projects into the API model, whose
        /// Arabic field is named `ArabicName`.
        /// </summary>
        public List<ApiSectionModel> GetUserSectionsByLocationForApi(List<string> userSections, byte locationCode)
        {
            if (!userSections.Any())
            {
                return new List<ApiSectionModel>();
            }
            return _dbContext.Sections
                .Where(p => userSections.Contains(p.SectionCode))
                .Where(p => p.Department.Division.MandatoryLocation.HasValue == false || p.Department.Division.MandatoryLocation == locationCode)
                .Select(s => new ApiSectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, ArabicName = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// Every open section with code-prefixed names, with no location or department limit.
        /// </summary>
        public List<SectionModel> GetAllSections()
        {

            return _dbContext.Sections.Where(p => p.Closed == false)
                    .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                    .ToList();
        }

        /// <summary>
        /// Returns a list, not a single model, holding the one section with this code, or nothing.
        /// It does not check `Closed`.
        /// </summary>
        public List<SectionModel> GetSectionByCodeForMulSelect(string sectionCode)
        {
            return _dbContext.Sections.Where(p => p.SectionCode == sectionCode)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                    .ToList();
        }

        /// <summary>
        /// Projects the matching section into the security model, including `CentralCode`; section
        /// names are code-prefixed and closed sections are not excluded.
        /// </summary>
        public List<SecurityUserSectionModel> GetSectionUsersByCode(string sectionCode)
        {
            return _dbContext.Sections.Where(p => p.SectionCode == sectionCode)
                    .Select(s => new SecurityUserSectionModel
                    {
                        SectionCode = s.SectionCode,
                        SectionName = s.SectionCode + " - " + s.Name,
                        SectionNameAr = s.SectionCode + " - " + s.Arabic_Name,
                        CentralCode = s.CentralCode
                    }).ToList();
        }

        /// <summary>
        /// Same text-filter rule as `GetSectionsFilter`, applied to all open sections without the
        /// location test.
        /// </summary>
        public List<SectionModel> GetFilterAllSections(string filter = "")
        {
            return _dbContext.Sections.Where(p => p.Closed == false)
                    .Where(p => string.IsNullOrEmpty(filter)
                        || ((p.SectionCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()))
                        || ((p.SectionCode + " - " + p.Name).Contains(filter.ToLower())))
                    .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                    .ToList();
        }

        /// <summary>
        /// Unlike most list methods, this one does not exclude closed sections. Results are limited
        /// to `userSections`, and optionally to one department. An empty `userSections` list
        /// returns an empty list without touching the database.
        /// </summary>
        public List<SectionModel> GetUserSections(List<string> userSections, string departmentCode, DropDownTextKinds textKind)
        {
            if (!userSections.Any())
            {
                return new List<SectionModel>();
            }

            return textKind == DropDownTextKinds.Arabic ?
                 _dbContext.Sections.Where(p => userSections.Contains(p.SectionCode))
                    .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.Name, Arabic_Name = s.Arabic_Name })
                .ToList() :
                _dbContext.Sections.Where(p => userSections.Contains(p.SectionCode))
                    .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// Stacks every filter: open, in `userSections`, allowed at `locationCode`, optionally in
        /// one department, and matching the optional text. There is no early return here, but an
        /// empty `userSections` list matches no section, so the result is empty.
        /// </summary>
        public List<SectionModel> GetSectionsByDepartmentFilter(byte locationCode, List<string> userSections, string departmentCode = null, string filter = "")
        {
            return _dbContext.Sections
                .Where(p => p.Closed == false)
                .Where(p => userSections.Contains(p.SectionCode))
                .Where(p => p.Department.Division.MandatoryLocation.HasValue == false || p.Department.Division.MandatoryLocation == locationCode)
                .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Where(p => string.IsNullOrEmpty(filter)
                    || ((p.SectionCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()))
                    || ((p.SectionCode + " - " + p.Name).Contains(filter.ToLower())))
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// The division test reads `Department.DivisionCode`, so a section matches a division
        /// through its department. Empty `divisionCode` or `departmentCode` values each disable
        /// their own filter.
        /// </summary>
        public List<SectionModel> GetSectionsByFilter(byte locationCode, string filter, string divisionCode, string departmentCode)
        {
            return _dbContext.Sections
                .Where(p => p.Closed == false)
                .Where(p => p.Department.Division.MandatoryLocation.HasValue == false || p.Department.Division.MandatoryLocation == locationCode)
                .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Where(p => string.IsNullOrEmpty(divisionCode) || p.Department.DivisionCode == divisionCode)
                .Where(p => string.IsNullOrEmpty(filter)
                    || ((p.SectionCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()))
                    || ((p.SectionCode + " - " + p.Name).Contains(filter.ToLower())))
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();

        }

        /// <summary>
        /// Returns the section with its department and division codes and unprefixed names, or null
        /// when the code is unknown. Closed sections are included.
        /// </summary>
        public SectionModel GetSectionHierarchy(string sectionCode)
        {
            return _dbContext.Sections.Where(p => p.SectionCode == sectionCode)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.Name, Arabic_Name = s.Arabic_Name, DepartmentCode = s.DepartmentCode,DivisionCode = s.Department.DivisionCode })
                .FirstOrDefault();

        }

        /// <summary>
        /// Lists the open sections whose `ManagerCode` equals the given employee code; the result
        /// is empty if that employee manages none.
        /// </summary>
        public List<SectionModel> GetSectionEmpManger(int employeeCode)
        {
            return _dbContext.Sections.Where(x => x.ManagerCode == employeeCode)
                .Where(p => p.Closed == false)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// Same naming rule as `GetSections(string, DropDownTextKinds)`, over all open sections
        /// with no department filter.
        /// </summary>
        public List<SectionModel> GetSections(DropDownTextKinds textKind)
        {
            return textKind == DropDownTextKinds.Arabic ?
                _dbContext.Sections
                .Where(p => p.Closed == false)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.Name, Arabic_Name = s.Arabic_Name })
                .ToList()
                :
                _dbContext.Sections
                .Where(p => p.Closed == false)
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// Runs two queries. The first reads the employee's `SectionCode`, which is null when no
        /// employee matches. The second returns that section, if it is open, with unprefixed names.
        /// </summary>
        public List<SecurityUserSectionModel> GetEmpSectionManger(int employeeCode)
        {
            var sectionCode = _dbContext.Employees.FirstOrDefault(w => w.EmployeeCode == employeeCode)?.SectionCode;
            return _dbContext.Sections.Where(x => x.SectionCode == sectionCode)
                .Where(p => p.Closed == false)
                .Select(s => new SecurityUserSectionModel { SectionCode = s.SectionCode, SectionName = s.Name, SectionNameAr = s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// `languageId` decides the name language here; the repository's constructor language is
        /// not used. The outer query selects the section's `ManagerCode`, and the inner query turns
        /// it into "code-name" with no spaces. For example, manager 1005 gives "1005-" plus the
        /// Arabic name when `languageId` is Arabic. Null is returned when the section or its
        /// manager's employee row is missing.
        /// </summary>
        public string GetManagerEmpSection(string sectionCode, Languages languageId)
        {
            var lang = languageId;
            var manager_code = _dbContext.Sections.Where(x => x.SectionCode == sectionCode).Select(x => x.ManagerCode);
            return manager_code.Select(managerCode => _dbContext.Employees
                    .Where(employee => employee.EmployeeCode == managerCode)
                    .Select(employee => lang == Languages.Arabic ? employee.EmployeeCode + "-" + employee.Arabic_Name : employee.EmployeeCode + "-" + employee.Name)
                    .FirstOrDefault())
                .FirstOrDefault();
        }

        public string GetCostCenterBySectionCode(string sectionCode)
        {
            // Returns the `CostCenter` of the section with this code, or the type's default when
            // no section matches; `Closed` is not checked.
            return _dbContext.Sections.Where(x => x.SectionCode == sectionCode).Select(x => x.CostCenter).FirstOrDefault();
        }
        #endregion

        #region SectionGropu
        /// <summary>
        /// Keeps every group whose `Closed` is not `true`, and returns plain names without a code
        /// prefix.
        /// </summary>
        public List<SectionsGroupModel> GetSectionsGroupList()
        {
            return _dbContext.SectionsGroups
                .Where(p => p.Closed != true)
                .Select(s => new SectionsGroupModel { SectionGroupCode = s.SectionGroupCode, Name = s.Name, Arabic_Name = s.Arabic_Name })
                .ToList();
        }

        /// <summary>
        /// Each list filter applies only when its list is non-null and non-empty, so passing
        /// neither gives all open sections. `groupCodes` holds nullable ints to match
        /// `SectionGroupCode` in the `Contains` test. When both lists are given, a section must
        /// match both.
        /// </summary>
        public List<SectionModel> GetSectionsByDepartmentsAndGroups(List<string> departmentCodes, List<int?> groupCodes)
        {

            return _dbContext.Sections
                .Where(p => p.Closed == false)
                .WhereIf(departmentCodes != null && departmentCodes.Count > 0, p => departmentCodes.Contains(p.DepartmentCode))
                .WhereIf(groupCodes != null && groupCodes.Count > 0, p => groupCodes.Contains(p.SectionGroupCode))
                .Select(s => new SectionModel { SectionCode = s.SectionCode, Name = s.SectionCode + " - " + s.Name, Arabic_Name = s.SectionCode + " - " + s.Arabic_Name })
                .ToList();


        }

        #endregion
    }
}
