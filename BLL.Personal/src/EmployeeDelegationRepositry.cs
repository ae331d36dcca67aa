/*
 * Stores and queries employee delegations, each naming a delegator for chosen request types over a
 * date range and optionally limited to sections. Add and Edit map the incoming model, its checked
 * detail rows and its section rows into entities on one context and save them in one SaveChanges
 * call; Edit replaces all child rows instead of merging them. Delete removes add-request records
 * with their children but only flags other records as deleted, and the list query still shows
 * flagged add-requests. CheckDelegationFound detects overlapping delegations that share a request
 * type, and GetDelegatorId throws if more than one delegation matches a request date. A
 * configuration flag read once in the constructor decides whether employee lists are filtered by
 * location.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using DALTATO.Utilities;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using DAL.Personal;
using Models.Base;
using Models.Personal;
using Models.WorkFlow;

namespace BLL.Personal
{
    public class EmployeeDelegationRepositry : BaseRepository, IRepository<EmpDelegationModel, int>, IDisposable
    {
        #region General

        /// <summary>
        /// Set on the first Dispose call so that later calls do nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Context behind every delegation, employee and security-user query, and the only context
        /// that Dispose releases.
        /// </summary>
        private readonly PersonalEntities dbContext;
        /// <summary>
        /// Used only in the constructor to read the location configuration flag.
        /// </summary>
        private readonly CommonEntities _dbContext;
        /// <summary>
        /// When true, the two employee-list methods keep only security users assigned to the given
        /// location; when false, any user with a location row qualifies.
        /// </summary>
        private readonly bool _isLocationMandatory;

        public EmployeeDelegationRepositry(string connectionString, Languages languageId) : base(connectionString, languageId)
        {
            dbContext = new PersonalEntities(connectionString);
            _dbContext = new CommonEntities(connectionString);
            // Single throws unless exactly one configuration row has this key, so construction
            // fails if the row is missing or duplicated.
            var value = _dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory");
            _isLocationMandatory = Convert.ToBoolean(value.ConfigValue);
        }

        #endregion

        #region Action

        /// <summary>
        /// Returns the new delegation's id, read after SaveChanges so that a key set by the
        /// database on insert is available.
        /// </summary>
        public int Add(EmpDelegationModel model)
        {
            var dataModel = Mapper.Map<EmpDelegationModel, Emp_Delegation>(model);
            dbContext.Emp_Delegation.Add(dataModel);

            // Only non-null detail rows marked as checked are stored; unchecked request types in
            // the model are dropped.
            foreach (var item in model.Emp_DelegationDetail)
            {
                if (item != null && item.Ischecked)
                {
                    var AddData = Mapper.Map<EmpDelegationDetailModel, Emp_DelegationDetail>(item);
                    dataModel.Emp_DelegationDetail.Add(AddData);
                }
            }

            // Section rows are copied without any filter; an empty section list leaves the
            // delegation with no section limit, as GetDelegatorId shows.
            foreach (var item in model.Emp_DelegationSection)
            {
                var data = Mapper.Map<EmpDelegationSectionModel, Emp_DelegationSection>(item);
                dataModel.Emp_DelegationSection.Add(data);
            }

            // Forces the context to scan the entities added to the navigation collections so that
            // they are inserted along with the parent.
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            return dataModel.DelegationId;
        }

        /// <summary>
        /// Single throws when no delegation has this id.
        /// </summary>
        public void Delete(int id)
        {
            var dataModel = dbContext.Emp_Delegation.Single(p => p.DelegationId == id);
            // Add-request records are removed physically together with their detail and section
            // rows, children first; other records are kept and only marked as deleted.
            if (dataModel.IsAddRequest)
            {
                var delegationDetail = dbContext.Emp_DelegationDetail.Where(p => p.DelegationId == id).ToList();

                var delegationSection = dbContext.Emp_DelegationSection.Where(p => p.DelegationId == id).ToList();

                if (delegationDetail.Count > 0)
                {
                    dbContext.Emp_DelegationDetail.RemoveRange(delegationDetail);
                }
                if (delegationSection.Count > 0)
                {
                    dbContext.Emp_DelegationSection.RemoveRange(delegationSection);
                }

                dbContext.Emp_Delegation.Remove(dataModel);
            }
            else
            {
                // Soft delete: the row remains in the table, and the list and overlap queries skip
                // it by its status code.
                dataModel.RowStatusCode = (byte)eRowStatusCode.Deleted;
                dbContext.Entry(dataModel).State = EntityState.Modified;
            }

            OperationResult = dbContext.SaveChanges();
        }

        public bool CheckIsAddRequest(int id)
        {
            // Returns false when no delegation has this id, because FirstOrDefault yields the
            // default bool.
            return dbContext.Emp_Delegation.Where(p => p.DelegationId == id).Select(p => p.IsAddRequest).FirstOrDefault();
        }
        public void Edit(EmpDelegationModel model)
        {
            // The child collections are loaded eagerly so they can be deleted and rebuilt below;
            // Single throws if the id does not exist.
            var dataModel = dbContext.Emp_Delegation.Include(p => p.Emp_DelegationDetail)
                .Include(p => p.Emp_DelegationSection).Single(p => p.DelegationId == model.DelegationId);

            // Copies the model's scalar properties whose names match the entity's onto the tracked
            // entity; child collections are not touched by this call.
            dbContext.Entry(dataModel).CurrentValues.SetValues(model);

            // Every loaded detail row matches this filter, since the entity was loaded by the same
            // id, so all existing details are deleted and then re-added from the checked items.
            dbContext.Emp_DelegationDetail.RemoveRange(dataModel.Emp_DelegationDetail.Where(w => w.DelegationId == model.DelegationId));

            foreach (var item in model.Emp_DelegationDetail)
            {
                if (item != null && item.Ischecked)
                {
                    var AddData = Mapper.Map<EmpDelegationDetailModel, Emp_DelegationDetail>(item);
                    dataModel.Emp_DelegationDetail.Add(AddData);
                }
            }


            // As with the details, all existing section rows are deleted and replaced by the
            // sections in the model.
            dbContext.Emp_DelegationSection.RemoveRange(dataModel.Emp_DelegationSection.Where(w => w.DelegationId == model.DelegationId));

            foreach (var item in model.Emp_DelegationSection)
            {
                var data = Mapper.Map<EmpDelegationSectionModel, Emp_DelegationSection>(item);
                dataModel.Emp_DelegationSection.Add(data);
            }

            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }

        #endregion

        #region Queries

        /// <summary>
        /// Fills in a default sort of newest creation date first when the caller gives none; this
        /// changes the caller's paging request object.
        /// </summary>
        public PagingResult<EmpDelegationModel> GetAll(SerchEmpTrackModel employeeSearch, PagingRequest pagingRequest)
        {
            if (pagingRequest.Sort == null)
            {
                var sortObject = new[] {
                    new SortObject { ColumnName = "CreationDate", SortDirection = SortDirection.Desc }
                 };

                pagingRequest.Sort = sortObject;
            }

            // The filtered query is counted first, and when nothing matches an empty result is
            // returned without running the page query.
            var count = GetEmpDelegationQueryable(employeeSearch).Count();
            if (count == 0)
            {
                return new PagingResult<EmpDelegationModel>();
            }
            else
            {
                // Builds the same filtered query again, projects it and applies the sort and page
                // from the request using the count taken above.
                return GetAllQueryable(employeeSearch).ToPagingResult(pagingRequest, count);
            }
        }

        /// <summary>
        /// Projects filtered delegations into list rows, picking Arabic or English names for both
        /// employees from the repository's language.
        /// </summary>
        public IQueryable<EmpDelegationModel> GetAllQueryable(SerchEmpTrackModel searchModel)
        {
            return GetEmpDelegationQueryable(searchModel).Select(p => new EmpDelegationModel
            {
                DelegationId = p.DelegationId,
                EmployeeId = p.EmployeeId,
                DelegatorId = p.DelegatorId,
                FromDate = p.FromDate,
                ToDate = p.ToDate,
                CreationDate = p.CreationDate,
                EmployeeName = LanguageId == Languages.Arabic ? p.Employee.Arabic_Name : p.Employee.Name,
                DelegationName = LanguageId == Languages.Arabic ? p.DelegatorEmployee.Arabic_Name : p.DelegatorEmployee.Name,
                IsAddRequest= p.IsAddRequest
            });
        }

        private IQueryable<Emp_Delegation> GetEmpDelegationQueryable(SerchEmpTrackModel employeeSearch)
        {
            // Keeps rows that are not deleted, and also keeps add-request rows even after they are
            // flagged as deleted.
            var queryable = dbContext.Emp_Delegation.AsQueryable().Where(p => p.RowStatusCode != (byte)eRowStatusCode.Deleted || p.IsAddRequest);

            // Advanced search applies each criterion only when it has a value; quick search
            // applies only when its text is non-empty, otherwise no search filter is added.
            if (!employeeSearch.IsQuickSearch)
            {
                queryable = queryable
                 .WhereIf(employeeSearch.SchEmployeeCode.HasValue, p => p.EmployeeId == employeeSearch.SchEmployeeCode)
                  .WhereIf(employeeSearch.SchEmployeeDelegationCode.HasValue, p => p.DelegatorId == employeeSearch.SchEmployeeDelegationCode)
                   .WhereIf(employeeSearch.SchDelegationDateFrom.HasValue, p => p.FromDate >= employeeSearch.SchDelegationDateFrom)
                   .WhereIf(employeeSearch.SchDelegationDateTo.HasValue, p => p.ToDate <= employeeSearch.SchDelegationDateTo);
            }
            else if (employeeSearch.IsQuickSearch && !string.IsNullOrEmpty(employeeSearch.SrchQuickSearch))
            {
                queryable = ApplayQuickSearch(employeeSearch, queryable);
            }

            // Always applied: a row is visible if its employee's section is among the caller's
            // sections or the employee is the caller. For example, with sections {3, 5} and caller
            // 100, a section-7 delegation shows only when its employee is 100.
            queryable = queryable.Where(w => employeeSearch.CurrentEmpSectionCode.Contains(w.Employee.SectionCode) || w.EmployeeId == employeeSearch.CurrentEmployeeCode);
            return queryable;
        }

        private IQueryable<Emp_Delegation> ApplayQuickSearch(SerchEmpTrackModel search, IQueryable<Emp_Delegation> lstTracksModel)
        {
            // The quick-search text is also parsed as a date so that it can be compared with the
            // delegation's start and end dates below.
            var dateNewFromat = BLL.Base.CommonFunctions.TryParseStringToDate(search.SrchQuickSearch);
            // A row matches if either employee's Arabic or English name contains the text, if the
            // text equals the employee or delegation id, or if the start or end date, with the
            // time removed, equals the parsed date.
            lstTracksModel = lstTracksModel.Where(p => p.Employee.Arabic_Name.Contains(search.SrchQuickSearch) || p.Employee.Name.Contains(search.SrchQuickSearch) || p.EmployeeId.ToString() == search.SrchQuickSearch
            || p.DelegatorEmployee.Arabic_Name.Contains(search.SrchQuickSearch) || p.DelegatorEmployee.Name.Contains(search.SrchQuickSearch) || p.DelegationId.ToString() == search.SrchQuickSearch
            || DbFunctions.TruncateTime(p.FromDate) == dateNewFromat || DbFunctions.TruncateTime(p.ToDate) == dateNewFromat
            ).AsQueryable();

            return lstTracksModel;
        }

        // Delegations are listed only through the search above, which limits them to the caller's
        // sections; an unfiltered list is not offered.
        public List<EmpDelegationModel> GetAll()
        {
            throw new NotSupportedException();
        }

        public EmpDelegationModel GetById(int id)
        {
            // Loads the delegation with its section and detail rows before mapping; Single throws
            // when the id is missing.
            return Mapper.Map<Emp_Delegation, EmpDelegationModel>(dbContext.Emp_Delegation.Include(p => p.Emp_DelegationSection).Include(p => p.Emp_DelegationDetail).Single(p => p.DelegationId == id));
        }

        public EmpDelegationModel GetDetialById(int id)
        {
            // Returns null when the id is missing, unlike GetById; section and detail rows are not
            // loaded here.
            return dbContext.Emp_Delegation.Where(p => p.DelegationId == id).Select(p => new EmpDelegationModel
            {
                DelegationId = p.DelegationId,
                EmployeeId = p.EmployeeId,
                DelegatorId = p.DelegatorId,
                FromDate = p.FromDate,
                ToDate = p.ToDate,
                EmployeeName = LanguageId == Languages.Arabic ? p.Employee.Arabic_Name : p.Employee.Name,
                DelegationName = LanguageId == Languages.Arabic ? p.DelegatorEmployee.Arabic_Name : p.DelegatorEmployee.Name
            }).FirstOrDefault();
        }

        /// <summary>
        /// Standard dispose pattern: managed resources are released only when called from Dispose,
        /// not from a finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


        #region Delegation
        public List<EmpDelegationDetailModel> GetDelegationRequestTypes(int delegationId)
        {
            // Returns every stored request type of the delegation, whether or not it has a type
            // id.
            return dbContext.Emp_DelegationDetail
                          .Where(w => w.DelegationId == delegationId).Select(p => new EmpDelegationDetailModel
                          {
                              DelegationId = p.DelegationId,
                              DelegationTypeId = p.DelegationTypeId,
                          })
                          .ToList();
        }
        public bool CheckDelegationFound(EmpDelegationModel empDelegation)
        {
            // An empty string means the delegation is new and no record is excluded from the
            // check; otherwise the record being edited is excluded so it does not conflict with
            // itself.
            string delegationString = empDelegation.DelegationId?.ToString() ?? string.Empty;
            // Only checked detail rows with a type id count; with no such rows, the Any below
            // never matches and no conflict is reported.
            var requestTypes = empDelegation.Emp_DelegationDetail
                             .Where(item => item.Ischecked).Where(item => item.DelegationTypeId != null).Select(item => item.DelegationTypeId.Value)
                             .ToList();

            // Finds a non-deleted delegation of the same employee whose dates overlap the new
            // range, shared end points included, and which shares at least one request type. For
            // example, an existing 1–10 range conflicts with a new 10–15 range because its end
            // date equals the new start date.
            return dbContext.Emp_Delegation.Where(p => p.RowStatusCode != (byte)eRowStatusCode.Deleted).Any(a => a.EmployeeId == empDelegation.EmployeeId
            && (a.FromDate == empDelegation.FromDate || a.ToDate == empDelegation.FromDate || a.FromDate < empDelegation.FromDate && a.ToDate > empDelegation.FromDate
               || a.ToDate == empDelegation.ToDate || a.FromDate == empDelegation.ToDate || a.FromDate < empDelegation.ToDate && a.ToDate > empDelegation.ToDate
               || (a.FromDate >= empDelegation.FromDate && a.FromDate <= empDelegation.ToDate) || (a.ToDate >= empDelegation.FromDate && a.ToDate <= empDelegation.ToDate)
               ) && (string.IsNullOrEmpty(delegationString) || a.DelegationId != (empDelegation.DelegationId ?? 0)) && a.Emp_DelegationDetail.Any(w => requestTypes.Contains(w.DelegationTypeId.Value)));


        }

        /// <summary>
        /// Resolves who acts for an employee on a given date and request type, or null when no
        /// delegation applies.
        /// </summary>
        public EmployeeModel GetDelegatorId(DateTime requestDate, int employeeId,RequestType requestType, int? employeeCode)
        {
            int requestTypeId = (int)requestType;
            
            // Dates are compared without their time parts, so both boundary days count.
            // SingleOrDefault throws if two non-deleted delegations match the same day and type.
            var delegatorEmployee = dbContext.Emp_Delegation.Include(p => p.Emp_DelegationSection)
                .Where(p => p.RowStatusCode != (byte)eRowStatusCode.Deleted).Where(w => w.EmployeeId == employeeId
                    && DbFunctions.TruncateTime(requestDate) >= DbFunctions.TruncateTime(w.FromDate)
                        && DbFunctions.TruncateTime(requestDate) <= DbFunctions.TruncateTime(w.ToDate)).Where(w => w.Emp_DelegationDetail.Any(p => p.DelegationTypeId == requestTypeId))
                        .Select(a => new EmployeeModel
                        {
                            EmployeeCode = a.DelegatorId,
                            EMail = a.DelegatorEmployee.EMail,
                            Name = LanguageId == Languages.Arabic ? a.DelegatorEmployee.Arabic_Name : a.DelegatorEmployee.Name,
                            English_Name = a.DelegatorEmployee.Name,
                            Arabic_Name = a.DelegatorEmployee.Arabic_Name,
                            LevelCode = a.DelegatorEmployee.LevelCode,
                            DelegationId = a.DelegationId,
                            Mobile = a.DelegatorEmployee.Mobile,
                            Active = a.DelegatorEmployee.Active
                        }).SingleOrDefault();

            if (delegatorEmployee != null)
            {
                // When a requesting employee is given and the delegation lists sections, that
                // employee's section must be among them; a delegation without sections applies to
                // every section.
                if (employeeCode.HasValue)
                {
                    if (dbContext.Emp_DelegationSection.Any(x => x.DelegationId == delegatorEmployee.DelegationId))
                    {
                        var section = dbContext.Emp_DelegationSection.Where(x => x.DelegationId == delegatorEmployee.DelegationId).Select(p => p.SectionCode).ToList();
                        var sectionCode = dbContext.Employees.Where(p => p.EmployeeCode == employeeCode).Select(a => a.SectionCode).FirstOrDefault();
                        if (!section.Contains(sectionCode))
                        {
                            return null;
                        }
                    }

                }

                // Attaches the delegator's security user code; FirstOrDefault yields 0 when the
                // delegator has no security user.
                int userId = dbContext.SecurityUsers.Where(p => p.EmployeeCode == delegatorEmployee.EmployeeCode).Select(a => a.SecurityUserCode).FirstOrDefault();
                delegatorEmployee.UserId = userId;
            }

            return delegatorEmployee;
        }

        public List<EmployeeModel> GetEmployeesDelegation(byte locationCode, string filter = "", string divisionCode = "")
        {
            // Subquery of security users allowed for the location; when the flag is off, the
            // condition is always true and every user with a location row is included.
            var secUsers = dbContext.SecurityUserLocations.Where(p => _isLocationMandatory ? p.LocationCode == locationCode : true).Select(p => p.SecurityUserCode).AsQueryable();
            // Lists active security users linked to an employee, optionally limited to a division,
            // matched against the filter as the text "code - name", and returned with names
            // carrying the same code prefix.
            return dbContext.SecurityUsers.Include(x => x.Employee)
                   .Where(p => p.EmployeeCode != null && p.IsActive == true)
                    .WhereIf(!string.IsNullOrEmpty(divisionCode), p => p.Employee.DivisionCode == divisionCode)
                   .Where(w => secUsers.Contains(w.SecurityUserCode))
                   .Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower())
                   || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                   .Select(s => new EmployeeModel()
                   {
                       EmployeeCode = s.Employee.EmployeeCode,
                       Name = s.EmployeeCode + " - " + s.Employee.Name,
                       Arabic_Name = s.EmployeeCode + " - " + s.Employee.Arabic_Name,

                   }).ToList();
        }

        /// <summary>
        /// Same location and activity rules as the list above, narrowed to one employee code; the
        /// list is empty when that employee has no qualifying security user.
        /// </summary>
        public List<EmployeeModel> GetEmployeeDelegation(byte locationCode, int empCode)
        {
            var secUsers = dbContext.SecurityUserLocations.Where(p => _isLocationMandatory ? p.LocationCode == locationCode : true).Select(p => p.SecurityUserCode).AsQueryable();
            return dbContext.SecurityUsers
                   .Where(p => p.EmployeeCode != null && p.IsActive == true)
                   .Where(w => secUsers.Contains(w.SecurityUserCode))
                    .Where(p => p.EmployeeCode == empCode)

                   .Select(s => new EmployeeModel()
                   {
                       EmployeeCode = s.Employee.EmployeeCode,
                       Name =  s.EmployeeCode + " - " +s.Employee.Name,
                       Arabic_Name = s.EmployeeCode + " - " + s.Employee.Arabic_Name,

                   }).ToList();
        }

        public EmpDelegationModel GetDelegationForLog(int id)
        {
            // Loads the delegation with its detail rows only, without sections; Single throws when
            // the id is missing.
            return Mapper.Map<Emp_Delegation, EmpDelegationModel>(dbContext.Emp_Delegation.Include(p => p.Emp_DelegationDetail).Single(p => p.DelegationId == id));
        }
       
        public EmpDelegationModel GetDelegationDetalsForReqSignById(int id, List<RequestTypeModel> RequestTypeList)
        {
            // Projects names in the repository's language, detail rows that have a type id, and
            // sections with localized names.
            var data = dbContext.Emp_Delegation.Include(p => p.Employee).Include(p => p.DelegatorEmployee).Include(p => p.Emp_DelegationSection)
                .Include(p => p.Emp_DelegationDetail).Where(p => p.DelegationId == id).Select(a => new EmpDelegationModel
                {
                    EmployeeName = LanguageId == Languages.Arabic ? a.Employee.Arabic_Name : a.Employee.Name,
                    DelegationName = LanguageId == Languages.Arabic ? a.DelegatorEmployee.Arabic_Name : a.DelegatorEmployee.Name,
                    FromDate = a.FromDate,
                    ToDate = a.ToDate,
                    Emp_DelegationDetail = a.Emp_DelegationDetail.Where(x => x.DelegationTypeId != null).Select(x => new EmpDelegationDetailModel
                    {
                        DelegationId = x.DelegationId,
                        DelegationDetailId = x.DelegationDetailId,
                        DelegationTypeId = x.DelegationTypeId,
                    }).ToList(),
                    Emp_DelegationSection = a.Emp_DelegationSection.Select(x => new EmpDelegationSectionModel
                    {
                        SectionCode = x.SectionCode,
                        SectionName = LanguageId == Languages.Arabic ? x.Section.Arabic_Name : x.Section.Name
                    }).ToList()
                }).FirstOrDefault();

            // Request type names are resolved in memory from the list passed in, choosing the
            // Arabic or English name; a type missing from that list gets a null name.
            data.Emp_DelegationDetail.ForEach(x =>
            {
                x.RequestTypeName = RequestTypeList.Where(p => p.RequestTypeId == x.DelegationTypeId).Select(p => LanguageId == Languages.Arabic ? p.RequestTypeName : p.RequestTypeNameEn).FirstOrDefault();
            });
            return data;

        }
       
        #endregion
    }
}
