/*
 * Reads and writes report definitions, their seven kinds of child rows (parameters, app modules,
 * clients, excepted countries, formulas, security groups and security users) and the lookup tables
 * used to configure them, through one Entity Framework context per repository instance. Reads load
 * entities and usually map them to models with the static AutoMapper mapper; some project straight
 * to models inside the query instead. Add, Edit and Delete stage all changes on the shared context
 * and commit them with a single SaveChanges call, storing its row count in OperationResult. The
 * context lives from the constructor until Dispose, so entities tracked by one call stay tracked
 * for later calls on the same instance.
 */
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace BLL.Common
{
    /// <summary>
    /// Includes source code for <see cref="ReportsRepository"/> class
    /// </summary>
    public class ReportsRepository : BaseRepository, IRepository<ReportsModel, int>, IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) so that a second call does not dispose the context again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Owned by this instance: created in the constructor and released only through Dispose,
        /// and shared by every query and save in the class.
        /// </summary>
        private readonly CommonEntities _dbContext;
        /// <summary>
        /// Initializes a new instance of ReportsRepository class.
        /// </summary>
        /// <param name="connectionString">Database connection</param>
        /// <param name="language">Response Language</param>
        public ReportsRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // Uses the same connection string that was handed to the base repository.
            _dbContext = new CommonEntities(connectionString);
        }

        #region Dispose
        ///<summary>
        /// Release all resources used by ReportsRepository.
        ///</summary>
        ///<param name="disposing">A boolean value indicating whether or not to dispose managed resources</param>
        protected virtual void Dispose(bool disposing)
        {
            // On a repeated call the guard skips the release entirely.
            if (!_disposed)
            {
                // Only the true path, which Dispose() uses, releases the context; a false call
                // just marks the instance as disposed.
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }

            _disposed = true;
        }

        /// <summary>
        /// Release all resources used by the current instance of the ReportsRepository class.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // The class has no cleanup left for a finalizer to do once Dispose has run.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Get Data List
        /// </summary>
        /// <returns></returns>
        public List<ReportsModel> GetAll()
        {
            // Loads every report with its module link rows eagerly, so the loop below can read
            // each report's module codes without further queries.
            var result = AutoMapper.Mapper.Map<List<DAL.Common.Reports>,List<ReportsModel>>(_dbContext.Reports.Include(p => p.ReportsAppModules).ToList());
            // All app modules are read into memory once and then matched per report, avoiding a
            // query per report.
            var modules = _dbContext.AppModules.ToList();
            result.ForEach(p =>
             {
                 // Reports with no linked modules keep ReportsAppModulesNames at whatever the
                 // mapper left.
                 if (p.ReportsAppModules.Count > 0)
                 {
                    // Keeps the modules whose code appears among the report's links, in the order
                    // of the module list; a report linked to codes 3 and 5 gets modules 3 and 5.
                    var reportModules =modules.Where(appMod=>p.ReportsAppModules.Select(x=>x.AppModuleCode).Contains(appMod.AppModuleCode)).ToList();
                    // Uses Arabic_Name when the base language is Arabic and Name otherwise, joined
                    // with a comma and space, for example "Sales, Stock".
                    p.ReportsAppModulesNames= (LanguageId == Languages.Arabic ? string.Join(", ", reportModules.Select(x => x.Arabic_Name).ToArray()) : string.Join(", ", reportModules.Select(x => x.Name).ToArray()));
                 }

             });
            return result;
        }

        /// <summary>
        /// Get Single Item by Id
        /// </summary>
        /// <param name="id">ReportsModel Id</param>
        /// <returns></returns>
        public ReportsModel GetById(int id)
        {
            // Single throws when no report has this code, so callers get an exception rather than
            // null. All seven child collections are included so the mapped model carries the
            // complete definition; Edit loads the same set.
            var result = AutoMapper.Mapper.Map<DAL.Common.Reports, ReportsModel>(_dbContext.Reports
                    .Include(p => p.ParameterReports)
                    .Include(x => x.ReportsAppModules)
                    .Include(x => x.ReportsExceptCountries)
                    .Include(x => x.ReportsFormulas)
                    .Include(x => x.ReportsClients)
                    .Include(x => x.ReportSecurityGroups)
                    .Include(x => x.ReportSecurityUsers)
                    .Single(p => p.ReportCode == id));

            return result;
        }

        /// <summary>
        /// Add new Item
        /// </summary>
        /// <param name="model">ReportsModel Model</param>
        /// <returns></returns>
        public int Add(ReportsModel model)
        {
            // The new code is one more than the highest code among non-predefined reports, or 1
            // when there are none: with non-predefined codes 4 and 9 the result is 10. The Any
            // check is needed because Max over an empty set throws.
            model.ReportCode = (_dbContext.Reports.Any(p=>p.IsPredefined == false)==true? _dbContext.Reports.Where(p => p.IsPredefined == false).Max(x => x.ReportCode) : 0) + 1;
            DAL.Common.Reports report = AutoMapper.Mapper.Map<ReportsModel, Reports>(model);
            _dbContext.Reports.Add(report);
            // OperationResult receives the number of rows SaveChanges wrote.
            OperationResult = _dbContext.SaveChanges();
            // The code assigned above is returned, so the caller learns the key of the new report.
            return report.ReportCode;
        }

        /// <summary>
        /// Returns -1 when another report already uses the same ReportName, or the same
        /// ReportNameEn when one is given, and 1 otherwise. When the model has a ReportCode, that
        /// report is excluded so an edit does not clash with itself; for example, renaming report 7
        /// to the name of report 3 gives -1.
        /// </summary>
        public int CheckValidate(ReportsModel model)
        {
            if (_dbContext.Reports.WhereIf(model.ReportCode.HasValue, x => x.ReportCode != model.ReportCode).Where(x => x.ReportName == model.ReportName || (model.ReportNameEn != null && x.ReportNameEn == model.ReportNameEn)).Any())
            {
                return -1;
            }

            return 1;
        }
        
        /// <summary>
        /// Edit Item
        /// </summary>
        /// <param name="model">ReportsModel Model</param>
        public void Edit(ReportsModel model)
        {
            // Loads the stored report with all child collections tracked so they can be removed
            // below. The report must exist: SingleOrDefault returns null for an unknown code, and
            // the next line then throws.
            Reports report = _dbContext.Reports.Include(p => p.ParameterReports)
                .Include(x => x.ReportsAppModules)
                .Include(x => x.ReportsClients)
                .Include(x => x.ReportsExceptCountries)
                .Include(x => x.ReportsFormulas)
                .Include(x => x.ReportSecurityGroups)
                .Include(x => x.ReportSecurityUsers)
                .SingleOrDefault(p => p.ReportCode == model.ReportCode);

            // Copies the stored IsPredefined into the model so that SetValues below writes back
            // the same value whatever the caller sent.
            model.IsPredefined = report.IsPredefined;

            //////Remove Records
            _dbContext.ReportsExceptCountries.RemoveRange(report.ReportsExceptCountries);
            _dbContext.ParameterReports.RemoveRange(report.ParameterReports);
            _dbContext.ReportsAppModules.RemoveRange(report.ReportsAppModules);
            _dbContext.ReportsClients.RemoveRange(report.ReportsClients);
            _dbContext.ReportsFormulas.RemoveRange(report.ReportsFormulas);
            _dbContext.ReportSecurityGroups.RemoveRange(report.ReportSecurityGroups);
            _dbContext.ReportSecurityUsers.RemoveRange(report.ReportSecurityUsers);


            /////////////Adding new Records
            Reports model2 = AutoMapper.Mapper.Map<ReportsModel, DAL.Common.Reports>(model);

            // The mapped entity's collections hold the model's new child rows; each is added to
            // its own set so it is inserted alongside the deletions above.
            _dbContext.ParameterReports.AddRange(model2.ParameterReports);
            _dbContext.ReportsAppModules.AddRange(model2.ReportsAppModules);
            _dbContext.ReportsClients.AddRange(model2.ReportsClients);
            _dbContext.ReportsExceptCountries.AddRange(model2.ReportsExceptCountries);
            _dbContext.ReportsFormulas.AddRange(model2.ReportsFormulas);
            _dbContext.ReportSecurityGroups.AddRange(model2.ReportSecurityGroups);
            _dbContext.ReportSecurityUsers.AddRange(model2.ReportSecurityUsers);

            // SetValues copies only scalar properties onto the tracked report, which is why the
            // child collections are handled through the sets above.
            _dbContext.Entry(report).CurrentValues.SetValues(model2);

            // If nothing changed, SaveChanges returns 0; that is turned into 1 so an edit with no
            // differences still reads as success.
            OperationResult = _dbContext.SaveChanges();
            if (OperationResult == 0)
                OperationResult = 1;
        }

        /// <summary>
        /// Delete Item
        /// </summary>
        /// <param name="id">ReportsModel Id</param>
        public void Delete(int id)
        {
            // Single throws for an unknown code before any removal is staged, leaving the context
            // untouched.
            Reports report = _dbContext.Reports.Single(p => p.ReportCode == id);
            // Child rows are selected by ReportCode in each child table rather than through
            // navigation properties, and the report itself is removed last; all deletions commit
            // together in the following save.
            _dbContext.ParameterReports.RemoveRange(_dbContext.ParameterReports.Where(p => p.ReportCode == id));
            _dbContext.ReportsAppModules.RemoveRange(_dbContext.ReportsAppModules.Where(p => p.ReportCode == id));
            _dbContext.ReportsClients.RemoveRange(_dbContext.ReportsClients.Where(p => p.ReportCode == id));
            _dbContext.ReportsExceptCountries.RemoveRange(_dbContext.ReportsExceptCountries.Where(p => p.ReportCode == id));
            _dbContext.ReportsFormulas.RemoveRange(_dbContext.ReportsFormulas.Where(p => p.ReportCode == id));
            _dbContext.ReportSecurityGroups.RemoveRange(_dbContext.ReportSecurityGroups.Where(p => p.ReportCode == id));
            _dbContext.ReportSecurityUsers.RemoveRange(_dbContext.ReportSecurityUsers.Where(p => p.ReportCode == id));
            _dbContext.Reports.Remove(report);

            OperationResult = _dbContext.SaveChanges();
        }

        /// <summary>
        /// Get Reports
        /// </summary>
        /// <param name="appModuleCode"></param>
        /// <returns></returns>
        public List<ReportsModel> GetReports(int appModuleCode)
        {
            // Returns the reports linked to the given module. The Select projection decides what
            // is read, filling only the code, names, privilege code and the security group and
            // user lists, so other model fields stay at their defaults.
            return _dbContext.Reports.Include(p => p.ReportSecurityGroups).Include(p => p.ReportSecurityUsers).Where(p =>   p.ReportsAppModules.Select(x=>x.AppModuleCode).Contains(appModuleCode)).Select(s => new ReportsModel
            {
                ReportCode = s.ReportCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                ReportName = s.ReportName,
                SecurityPrivilegeCode = s.SecurityPrivilegeCode,
                ReportSecurityGroups = s.ReportSecurityGroups.Select(p => new ReportSecurityGroupModel() { ReportCode = p.ReportCode, SecurityGroupCode = p.SecurityGroupCode }).ToList(),
                ReportSecurityUsers = s.ReportSecurityUsers.Select(p => new ReportSecurityUserModel() { ReportCode = p.ReportCode, SecurityUserCode = p.SecurityUserCode }).ToList()
            }).ToList();
        }

        /// <summary>
        /// Get Report Countries
        /// </summary>
        /// <returns></returns>
        public List<ReportCountryModel> GetReportCountry()
        {
            // Projects every report country to its code and both names.
            return _dbContext.ReportCountries.Select(s => new ReportCountryModel
            {
                ReportCountryCode = s.ReportCountryCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }


        /// <summary>
        /// Get All Parameters
        /// </summary>
        /// <returns></returns>
        public List<ParameterModel> GetAllParameters()
        {
            // Returns every parameter defined in the system, mapped as a whole.
            return AutoMapper.Mapper.Map<List<DAL.Common.Parameter>, List<ParameterModel>>(_dbContext.Parameters.ToList());
        }

        /// <summary>
        /// Get all Report Parameters
        /// </summary>
        /// <param name="reportCode"></param>
        /// <returns></returns>
        public List<ParameterReportModel> GetAllReportParameters(int reportCode)
        {
            // Builds one entry for every parameter in the system, not only those attached to the
            // report, so the caller can show the full list and mark the attached ones.
            var result = _dbContext.Parameters.Select(x=> new ParameterReportModel
            {
                    ParameterCode = x.ParameterCode,
                    Parameter = new ParameterModel 
                    {ParameterCode = x.ParameterCode,
                    ParameterName = x.ParameterName,
                    DescriptionAr =x.DescriptionAr,
                    DescriptionEn = x.DescriptionEn,
                    DataType = x.DataType,
                    LookupTableId = x.LookupTableId
                    }
            }).ToList();

            // When the report has no parameter rows, the loop is skipped and every entry keeps its
            // defaults, including SelectionTable, which is then not taken from LookupTableId.
            if (_dbContext.ParameterReports.Any(p => p.ReportCode == reportCode))
            {
               // The report's parameter rows are read into memory once and searched for each
               // entry.
               var  parameterReports = _dbContext.ParameterReports.Where(p => p.ReportCode == reportCode).ToList();
                result.ForEach(p =>
                {
                    // An entry counts as selected when the report has a row for its parameter
                    // code.
                    p.IsSelected = parameterReports.Any(x => x.ParameterCode == p.ParameterCode);
                    // For a selected parameter the flag comes from the report's row; unselected
                    // ones get false, and the two lines below use the same pattern.
                    p.IsRequired = parameterReports.Any(x => x.ParameterCode == p.ParameterCode) ? parameterReports.FirstOrDefault(x => x.ParameterCode == p.ParameterCode).IsRequired : false;
                    p.DisplayMultiSelect = parameterReports.Any(x => x.ParameterCode == p.ParameterCode) ? parameterReports.FirstOrDefault(x => x.ParameterCode == p.ParameterCode).DisplayMultiSelect : false;
                    // Default values come from the report's row for selected parameters and are
                    // null for the others.
                    p.DefaultValueFrom = parameterReports.Any(x => x.ParameterCode == p.ParameterCode) ? parameterReports.FirstOrDefault(x => x.ParameterCode == p.ParameterCode).DefaultValueFrom : null;
                    p.DefaultValueTo = parameterReports.Any(x => x.ParameterCode == p.ParameterCode) ? parameterReports.FirstOrDefault(x => x.ParameterCode == p.ParameterCode).DefaultValueTo : null;
                    // A selected parameter takes the row's SelectionTable, or 0 when that is null;
                    // an unselected one falls back to the parameter's own LookupTableId, or 0. For
                    // example, an unselected parameter with lookup table 12 gets 12.
                    p.SelectionTable = parameterReports.Any(x => x.ParameterCode == p.ParameterCode) ? parameterReports.FirstOrDefault(x => x.ParameterCode == p.ParameterCode).SelectionTable.GetValueOrDefault() : p.Parameter.LookupTableId.GetValueOrDefault();
                });
            }

            return result;
        }

        /// <summary>
        /// Get report parameters
        /// </summary>
        /// <param name="reportCode"></param>
        /// <returns></returns>
        public List<ParameterReportModel> GetReportParameters(int reportCode)
        {
            // Returns only the parameter rows saved for this report, with no unselected parameters
            // added.
            return AutoMapper.Mapper.Map<List<ParameterReport>, List<ParameterReportModel>>(_dbContext.ParameterReports.Where(p=> p.ReportCode == reportCode).ToList());
        }


        /// <summary>
        /// Get report filter parameters
        /// </summary>
        /// <param name="reportCode"></param>
        /// <returns></returns>
        public ReportsModel GetReportFilters(int reportCode)
        {
            // Code 0 stands for a report not yet saved, so an empty model is returned without
            // touching the database.
            if (reportCode == 0)
            {
                return new ReportsModel();
            }
            // GetById throws when the code is unknown, so the filter list is built only for an
            // existing report.
            var reportModel = GetById( reportCode);
           // Builds the report's filter list in one query. FilterTableName is the name of the
           // lookup table chosen as the row's SelectionTable, and LookupTable describes the table
           // linked to the parameter itself; FirstOrDefault leaves LookupTable null when the
           // parameter has no matching table.
           reportModel.ReportFilterList = _dbContext.ParameterReports.Include(x=>x.Report).Include(x=>x.Parameter).Where(p => p.ReportCode == reportCode).Select(x => new ReportFilterModel
            {
                ReportCode = x.ReportCode,
                ParameterCode = x.ParameterCode,
                DescriptionAr = x.Parameter.DescriptionAr,
                DescriptionEn = x.Parameter.DescriptionEn,
                ParameterName = x.Parameter.ParameterName,
                ParameterIsString = x.Parameter.IsString,
                DataType= x.Parameter.DataType,
                IsRequired = x.IsRequired,
                 DisplayMultiSelect = x.DisplayMultiSelect,
                 DefaultValueFrom = x.DefaultValueFrom,
                 DefaultValueTo = x.DefaultValueTo,
                 SelectionTable = x.SelectionTable,
                 FilterTableName = _dbContext.LookupTables.Where(w => w.LookupTableId == x.SelectionTable).FirstOrDefault().TableName,
                LookupTable = _dbContext.LookupTables.Where(w=> w.LookupTableId == x.Parameter.LookupTableId).Select(w=> new LookupTableModel()
                {
                     LookupTableId=w.LookupTableId,
                     TableName = w.TableName,
                     ControllerName = w.ControllerName,
                     ActionName = w.ActionName,
                     DataValueField = w.DataValueField,
                     DataTextFieldEn = w.DataTextFieldEn,
                     DataTextFieldAr = w.DataTextFieldAr,
                     CategoryCode = w.CategoryCode
                }).FirstOrDefault()
            }).ToList();

            return reportModel;
        }

        /// <summary>
        /// get report by id
        /// </summary>
        /// <param name="reportCode"></param>
        /// <returns></returns>
        public ReportsModel GetReportById(int reportCode)
        {
            // Unlike GetById, this returns null for an unknown code and fills only the code and
            // name fields.
            return _dbContext.Reports.Where(p => p.ReportCode == reportCode).Select(s => new ReportsModel
            {
                ReportCode = s.ReportCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                ReportName = s.ReportName
            }).FirstOrDefault();
        }


        /// <summary>
        /// Get Look Up Tables
        /// </summary>
        /// <returns></returns>
        public List<LookupTableModel> GetAllLookupTable()
        {
            // Returns every lookup table mapped to models.
            return AutoMapper.Mapper.Map<List<DAL.Common.LookupTable>, List<LookupTableModel>>(_dbContext.LookupTables.ToList());
        }

        /// <summary>
        /// Get Look Up Tables
        /// </summary>
        /// <returns></returns>
        public List<LookupTableModel> GetLookupTableByCategory(int categoryCode)
        {
            // Category 1 applies to every category: asking for category 1 returns all tables,
            // while asking for category 4 returns the tables in category 4 together with those in
            // category 1.
            return AutoMapper.Mapper.Map<List<DAL.Common.LookupTable>, List<LookupTableModel>>(_dbContext.LookupTables.WhereIf(categoryCode != 1, x => x.CategoryCode == categoryCode || x.CategoryCode == 1).ToList());
        }

        /// <summary>
        /// Get Report Variable Formula by codes
        /// </summary>
        /// <param name="idz"></param>
        /// <returns></returns>
        public List<ReportVariableFormulaModel> GetReportVariableFormulaByCodes(List<int> idz)
        {
            // Returns the formulas whose codes appear in the list; the list is turned into a set
            // condition in the query, so an empty list yields an empty result.
            return AutoMapper.Mapper.Map<List<ReportVariableFormula>, List<ReportVariableFormulaModel >> (_dbContext.ReportVariableFormulas.Where(x => idz.Contains( x.ReportVariableFormulaCode)).ToList());
        }
        /// <summary>
        /// Get Report Variable Formula by code
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ReportVariableFormulaModel GetReportVariableFormulaByCode(int id)
        {
            // FirstOrDefault yields no entity when the code is absent, and that is what gets
            // passed to the mapper.
            return AutoMapper.Mapper.Map<ReportVariableFormula, ReportVariableFormulaModel>(_dbContext.ReportVariableFormulas.Where(x => x.ReportVariableFormulaCode == id).FirstOrDefault());
        }


        /// <summary>
        /// Get Report VariableFormula 
        /// </summary>
        /// <returns></returns>
        public List<ReportVariableFormulaModel> GetReportVariableFormula()
        {
            // Returns every report variable formula.
            return AutoMapper.Mapper.Map<List<ReportVariableFormula> ,List<ReportVariableFormulaModel>>( _dbContext.ReportVariableFormulas.ToList());
        }

        /// <summary>
        /// Get Report Sort Table
        /// </summary>
        /// <returns></returns>
        public List<ReportSortTableModel> GetReportSortTable()
        {
            // Returns every sort table definition.
            return AutoMapper.Mapper.Map<List<ReportSortTable>, List<ReportSortTableModel>>(_dbContext.ReportSortTables.ToList());
        }

        /// <summary>
        /// Get Report sort table by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ReportSortTableModel GetReportSortTableById(int id)
        {
            // Looks up a single sort table by its code; an unknown code gives no entity to map.
            return AutoMapper.Mapper.Map<ReportSortTable, ReportSortTableModel>(_dbContext.ReportSortTables.Where(x => x.ReportSortTableCode == id).FirstOrDefault());
        }

        /// <summary>
        /// Get Group Table By Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ReportGroupTableModel GetGroupTableById(int id)
        {
            // Looks up a single group table by its code; an unknown code gives no entity to map.
            return AutoMapper.Mapper.Map<ReportGroupTable  , ReportGroupTableModel>(_dbContext.ReportGroupTables.Where(x => x.ReportGroupTableCode == id).FirstOrDefault());
        }

        /// <summary>
        /// Get Grouping Table
        /// </summary>
        /// <returns></returns>
        public List<ReportGroupTableModel> GetLookupGroupTable()
        {
            // Returns every group table definition.
            return AutoMapper.Mapper.Map<List<ReportGroupTable>, List<ReportGroupTableModel>>(_dbContext.ReportGroupTables.ToList());
        }

        /// <summary>
        /// Get Lookup Group Column
        /// </summary>
        /// <returns></returns>
        public List<ReportGroupColumnModel> GetLookupGroupColumn()
        {
            // Returns every group column definition.
            return AutoMapper.Mapper.Map<List<ReportGroupColumn>, List<ReportGroupColumnModel>>(_dbContext.ReportGroupColumns.ToList());
        }

        /// <summary>
        /// Get group column by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ReportGroupColumnModel GetGroupColumnById(int id)
        {
            // Looks up a single group column by its code; an unknown code gives no entity to map.
            return AutoMapper.Mapper.Map<ReportGroupColumn, ReportGroupColumnModel>(_dbContext.ReportGroupColumns.Where(x => x.ReportGroupColumnCode == id).FirstOrDefault());
        }
    }
}
