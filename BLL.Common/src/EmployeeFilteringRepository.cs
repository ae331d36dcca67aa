/*
 * Stores employee filter criteria for an owning record and turns them into SQL. Filter settings
 * are read and upserted through an Entity Framework context, keyed by a type code and a reference
 * id. GetEmployeesSearch renders a model into a WHERE fragment made of "and ..." clauses over an
 * employee table aliased emp and joined tables aliased Sections, Positions, divisions and
 * departments. UpdateEmployeeConditions writes such a fragment into the table that the type code
 * picks, through Dapper, and for one type also runs it to insert matching employees. The context
 * is created in the constructor and released through Dispose.
 */
#region

using System;
using System.Linq;
using System.Text;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Dapper;
using Models.Base;
using Models.Common;

#endregion

namespace BLL.Common
{
    /// <summary>
    ///     The Employees Filtering Repository Class
    /// </summary>
    public class EmployeeFilteringRepository : BaseRepository
    {
        #region Fields

        /// <summary>
        /// Set by the first Dispose call, so a later call does not dispose the context again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Owned by this instance: it is created in the constructor and disposed by Dispose(true).
        /// Every Entity Framework read and save here goes through it, while
        /// UpdateEmployeeConditions uses its own SQL connection instead.
        /// </summary>
        private readonly CommonEntities _dbContext;

        #endregion

        #region Constructor

        /// <summary>
        /// The connection string is passed to the base class and also opens a new context.
        /// UpdateEmployeeConditions reads the inherited ConnectionString rather than using the
        /// context.
        /// </summary>
        public EmployeeFilteringRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// The context is released only when disposing is true, that is, on an explicit Dispose
        /// call. The flag is set either way, so repeated calls do nothing more.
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
            // After an explicit dispose nothing is left for a finalizer, so finalization is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the stored filter settings for one owner, matched on TypeCode equal to id and
        /// ReferenceId equal to refID. When no row matches, SingleOrDefault hands null to the
        /// mapper.
        /// </summary>
        public EmployeeFilteringModel ViewEmployeesFiltering(int id, int refID)
        {
            try
            {
                var result =
                    Mapper.Map<EmployeeFilteringModel>(
                        _dbContext.EmployeeFilterings.SingleOrDefault(p => p.TypeCode == id && p.ReferenceId == refID));
                return result;
            }
            catch (Exception)
            {
                // Any failure, including more than one row matching the pair, reaches the caller
                // as a plain Exception with no message and no inner exception.
                throw new Exception();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted T-SQL literal; for
        /// example a'b becomes a''b. A null value passes through as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the fragment clause by clause. Every clause begins with "and", so the result must
        /// follow an existing condition such as where 1=1, and an empty string comes back when no
        /// criterion is set. A null search throws on the first property read.
        /// </summary>
        public string GetEmployeesSearch(EmployeeFilteringModel search, string currentCountry)
        {
            StringBuilder filter = new StringBuilder();
            // A code range applies only when both bounds are set, so a lone From or To is ignored.
            // With FromLocationCode 1, ToLocationCode 5 and LocationCodes "7,9" the pieces give
            // and (((emp.LocationCode >= 1) and (emp.LocationCode <= 5)) or (emp.LocationCode
            // IN(SELECT val FROM dbo.f_split('7,9', ','))) ). A row then matches when it is in the
            // range or among the values the function returns.
            if (search.FromLocationCode != null && search.ToLocationCode != null)
            {
                if (search.FromLocationCode != null)
                {
                    filter.AppendLine(string.Format("and (((  emp.LocationCode >= {0}) ", search.FromLocationCode));
                }
                if (search.ToLocationCode != null)
                {
                    filter.AppendLine(string.Format("and ( emp.LocationCode <= {0}))", search.ToLocationCode));
                }
                // The "or" joins the list into the range group, which is still open. Without a
                // range, the else branch writes the leading "and" instead.
                if (search.LocationCodes != null)
                    filter.AppendLine("or ");
            }
            else
            {
                if (search.LocationCodes != null)
                    filter.AppendLine("and");
            }

            if (search.LocationCodes != null)
            {
                // The list text is escaped and embedded as a quoted literal, passed with ',' as
                // the second argument to dbo.f_split, whose val column supplies the IN set.
                filter.AppendLine("( emp.LocationCode  IN(SELECT val FROM dbo.f_split('" + EscapeSqlLiteral(search.LocationCodes) +
                                  "', ',')))");
            }

            if (search.FromLocationCode != null && search.ToLocationCode != null)
            {
                // Closes the outer parenthesis opened with the range, which also encloses any "or"
                // list. It must stay tied to the same both-bounds test as the opening, or the
                // parentheses of the fragment stop balancing.
                filter.AppendLine(")");
            }

            // Division, department, section and position codes are cast to int for the range test,
            // so the comparison is numeric rather than textual; the IN list compares the uncast
            // column. Range bounds are concatenated as they are, without quotes.
            if (search.FromDivisionCode != null && search.ToDivisionCode != null)
            {
                filter.AppendLine("and (((  CAST(emp.DivisionCode AS int) >= " + search.FromDivisionCode + ") ");
                filter.AppendLine("and (  CAST(emp.DivisionCode AS int) <= " + search.ToDivisionCode + "))");
                
                if (search.DivisionCodes != null) filter.AppendLine("or ");
            }
            else
            {
                if (search.DivisionCodes != null) filter.AppendLine("and");
            }

            if (search.DivisionCodes != null)
            {
                filter.AppendLine("( emp.DivisionCode  IN(SELECT val FROM dbo.f_split('" + EscapeSqlLiteral(search.DivisionCodes) +
                                  "', ',')))");
            }

            if (search.FromDivisionCode != null && search.ToDivisionCode != null)
            {
                filter.AppendLine(")");
            }

            if (search.FromDepartmentCode != null && search.ToDepartmentCode != null)
            {
                filter.AppendLine("and (((  CAST(emp.DepartmentCode AS int) >= " + search.FromDepartmentCode + ") ");
                filter.AppendLine("and (  CAST(emp.DepartmentCode AS int) <=  " + search.ToDepartmentCode + "))");
                if (search.DepartmentCodes != null) filter.AppendLine("or ");
            }
            else
            {
                if (search.DepartmentCodes != null) filter.AppendLine("and");
            }
            if (search.DepartmentCodes != null)
            {
                filter.AppendLine("(  emp.DepartmentCode  IN(SELECT val FROM dbo.f_split('" + EscapeSqlLiteral(search.DepartmentCodes) +
                                  "', ',')))");
            }

            if (search.FromDepartmentCode != null && search.ToDepartmentCode != null)
            {
                filter.AppendLine(")");
            }

            if (search.FromSectionCode != null && search.ToSectionCode != null)
            {
                filter.AppendLine("and (((  CAST(emp.SectionCode AS int) >= " + search.FromSectionCode + ") ");
                filter.AppendLine("and (  CAST(emp.SectionCode AS int) <= " + search.ToSectionCode + "))");
                if (search.SectionCodes != null) filter.AppendLine("or ");
            }
            else
            {
                if (search.SectionCodes != null) filter.AppendLine("and");
            }
            if (search.SectionCodes != null)
            {
                filter.AppendLine("( emp.SectionCode  IN(SELECT val FROM dbo.f_split('" + EscapeSqlLiteral(search.SectionCodes) + "', ',')))");
            }

            if (search.FromSectionCode != null && search.ToSectionCode != null)
            {
                filter.AppendLine(")");
            }

            if (search.FromPositionCode != null && search.ToPositionCode != null)
            {
                filter.AppendLine("and (((  CAST(emp.PositionCode AS int) >= " + search.FromPositionCode + ") ");
                filter.AppendLine("and ( CAST(emp.PositionCode AS int) <=" + search.ToPositionCode + "))");

                if (search.PositionCodes != null) filter.AppendLine("or ");
            }
            else
            {
                if (search.PositionCodes != null) filter.AppendLine("and");
            }
            if (search.PositionCodes != null)
            {
                filter.AppendLine("( emp.PositionCode  IN(SELECT val FROM dbo.f_split('" + EscapeSqlLiteral(search.PositionCodes) + "', ',')))");
            }

            if (search.FromPositionCode != null && search.ToPositionCode != null)
            {
                filter.AppendLine(")");
            }
            // Level codes follow the location pattern, with no cast on the column.
            if (search.FromLevelCode != null && search.ToLevelCode != null)
            {
                filter.AppendLine(string.Format("and ((( emp.LevelCode  >= {0}) ", search.FromLevelCode));
                filter.AppendLine(string.Format("and (emp.LevelCode  <= {0}))", search.ToLevelCode));

                if (search.LevelCodes != null) filter.AppendLine("or ");
            }
            else
            {
                if (search.LevelCodes != null) filter.AppendLine("and");
            }

            if (search.LevelCodes != null)
            {
                filter.AppendLine("( emp.LevelCode  IN(SELECT val FROM dbo.f_split('" + EscapeSqlLiteral(search.LevelCodes) + "', ','))) ");
            }
            // Only the inner test decides here: the closing parenthesis is written just when both
            // level bounds are set, which matches the opening above.
            if (search.FromLevelCode != null || search.ToLevelCode != null)
            {
                if (search.FromLevelCode != null && search.ToLevelCode != null)
                {
                    filter.AppendLine(")");
                }
            }
            // The four group criteria filter on joined tables through the aliases Sections,
            // Positions, divisions and departments. The query this fragment is appended to must
            // define those aliases, as the circular-decision insert in UpdateEmployeeConditions
            // does.
            if (search.FromSectionGroupCode != null && search.ToSectionGroupCode != null)
            {
                if (search.FromSectionGroupCode != null)
                {
                    filter.AppendLine(string.Format("and (((  Sections.[SectionGroupCode]  >= {0}) ", search.FromSectionGroupCode));
                }
                if (search.ToSectionGroupCode != null)
                {
                    filter.AppendLine(string.Format("and ( Sections.[SectionGroupCode]  <= {0}))", search.ToSectionGroupCode));
                }
                if (search.SectionGroupCodes != null)
                    filter.AppendLine("or ");
            }
            else
            {
                if (search.SectionGroupCodes != null)
                    filter.AppendLine("and");
            }

            if (search.SectionGroupCodes != null)
            {
                filter.AppendLine("( Sections.[SectionGroupCode]  IN(SELECT val FROM dbo.f_split('" + EscapeSqlLiteral(search.SectionGroupCodes) +
                                  "', ',')))");
            }

            if (search.FromSectionGroupCode != null && search.ToSectionGroupCode != null)
            {
                filter.AppendLine(")");
            }
            // The range reads FromPositionsGroupCode and ToPositionsGroupCode, while the list
            // reads PositionGroupCodes.
            if (search.FromPositionsGroupCode != null && search.ToPositionsGroupCode != null)
            {
                if (search.FromPositionsGroupCode != null)
                {
                    filter.AppendLine(string.Format("and (((  Positions.[PositionGroupCode]  >= {0}) ", search.FromPositionsGroupCode));
                }
                if (search.ToPositionsGroupCode != null)
                {
                    filter.AppendLine(string.Format("and ( Positions.[PositionGroupCode]  <= {0}))", search.ToPositionsGroupCode));
                }
                if (search.PositionGroupCodes != null)
                    filter.AppendLine("or ");
            }
            else
            {
                if (search.PositionGroupCodes != null)
                    filter.AppendLine("and");
            }
            if (search.PositionGroupCodes != null)
            {
                filter.AppendLine("( Positions.[PositionGroupCode]  IN(SELECT val FROM dbo.f_split('" +
                                  EscapeSqlLiteral(search.PositionGroupCodes) + "', ',')))");
            }

            if (search.FromPositionsGroupCode != null && search.ToPositionsGroupCode != null)
            {
                filter.AppendLine(")");
            }
            if (search.FromDivisionGroupCode != null && search.ToDivisionGroupCode != null)
            {
                if (search.FromDivisionGroupCode != null)
                {
                    filter.AppendLine(string.Format("and (((  divisions.[DivisionGroupCode]  >= {0}) ", search.FromDivisionGroupCode));
                }
                if (search.ToDivisionGroupCode != null)
                {
                    filter.AppendLine(string.Format("and ( divisions.[DivisionGroupCode]  <= {0}))", search.ToDivisionGroupCode));
                }
                if (search.DivisionGroupCodes != null)
                    filter.AppendLine("or ");
            }
            else
            {
                if (search.DivisionGroupCodes != null)
                    filter.AppendLine("and");
            }

            if (search.DivisionGroupCodes != null)
            {
                filter.AppendLine("( divisions.[DivisionGroupCode]  IN(SELECT val FROM dbo.f_split('" +
                                  EscapeSqlLiteral(search.DivisionGroupCodes) + "', ',')))");
            }
            if (search.FromDivisionGroupCode != null && search.ToDivisionGroupCode != null)
            {
                filter.AppendLine(")");
            }

            if (search.FromDepartmentGroupCode != null && search.ToDepartmentGroupCode != null)
            {
                if (search.FromDepartmentGroupCode != null)
                {
                    filter.AppendLine(string.Format("and (((  departments.[DepartmentGroupCode]  >= {0}) ", search.FromDepartmentGroupCode));
                }
                if (search.ToDepartmentGroupCode != null)
                {
                    filter.AppendLine(string.Format("and ( departments.[DepartmentGroupCode]  <= {0}))", search.ToDepartmentGroupCode));
                }
                if (search.DepartmentGroupCodes != null)
                    filter.AppendLine("or ");
            }
            else
            {
                if (search.DepartmentGroupCodes != null)
                    filter.AppendLine("and");
            }

            if (search.DepartmentGroupCodes != null)
            {
                filter.AppendLine("( departments.[DepartmentGroupCode]  IN(SELECT val FROM dbo.f_split('" +
                                  EscapeSqlLiteral(search.DepartmentGroupCodes) + "', ',')))");
            }

            if (search.FromDepartmentGroupCode != null && search.ToDepartmentGroupCode != null)
            {
                filter.AppendLine(")");
            }

            // A single equality test on [EmployeesExtend].[SalaryPayWayCode]. The opening and
            // closing parts come from two separate checks of the same property, so both are
            // written or neither is. The enclosing query must have a source by that name.
            if (search.SalaryPayWayCode != null)
            {
                filter.AppendLine(string.Format("and (( [EmployeesExtend].[SalaryPayWayCode]  = {0}) ", search.SalaryPayWayCode));
            }

            if (search.SalaryPayWayCode != null)
            {
                filter.AppendLine(")");
            }

            // Date and active-status criteria apply only when IsFromVuexy is true; otherwise they
            // are ignored even when set.
            if (search.IsFromVuexy == true)
            {
                // Each date bound stands alone, unlike the code ranges above, so a From date on
                // its own gives only a lower bound. Dates are written as quoted yyyy-MM-dd text,
                // so any time of day in the value is dropped.
                if (search.FromHiringDate != null)
                {
                    var fromHiring = search.FromHiringDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.HiringDate >= '" + fromHiring + "') ");
                }
                if (search.ToHiringDate != null)
                {
                    var toHiring = search.ToHiringDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.HiringDate <= '" + toHiring + "') ");
                }

                if (search.FromProbationDate != null)
                {
                    var fromProbation = search.FromProbationDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.ProbationDate >= '" + fromProbation + "') ");
                }
                if (search.ToProbationDate != null)
                {
                    var toProbation = search.ToProbationDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.ProbationDate <= '" + toProbation + "') ");
                }

                if (search.FromContractDate != null)
                {
                    var fromContract = search.FromContractDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.ContractDate >= '" + fromContract + "') ");
                }
                if (search.ToContractDate != null)
                {
                    var toContract = search.ToContractDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.ContractDate <= '" + toContract + "') ");
                }

                if (search.FromContractExpireDate != null)
                {
                    var fromContractExpire = search.FromContractExpireDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.ContractExpireDate >= '" + fromContractExpire + "') ");
                }
                if (search.ToContractExpireDate != null)
                {
                    var toContractExpire = search.ToContractExpireDate.Value.ToString("yyyy-MM-dd");
                    filter.AppendLine("and ( emp.ContractExpireDate <= '" + toContractExpire + "') ");
                }

                // A null IsActive adds no status filter.
                if (search.IsActive != null)
                {
                    // When currentCountry is "EG", the status comes from the employee's Active
                    // column. For any other value, including null, it depends on whether the
                    // employee's HRStatusCode belongs to an HRStatus row with the matching
                    // HRActive flag.
                    if (currentCountry == "EG")
                    {
                        if (search.IsActive == true)
                        {
                            filter.AppendLine("and (emp.Active =1) ");
                        }
                        else
                        {
                            filter.AppendLine("and (emp.Active = 0) ");
                        }
                    }
                    else
                    {
                        if (search.IsActive == true)
                        {
                            filter.AppendLine(" and emp.HRStatusCode in (SELECT HRStatusCode from HRStatus where HRActive=1) ");
                        }
                        else
                        {
                            filter.AppendLine(" and emp.HRStatusCode in (SELECT HRStatusCode from HRStatus where HRActive=0) ");
                        }
                    }
                }
            }

            return filter.ToString();
        }

        /// <summary>
        /// Upserts by the pair TypeCode and ReferenceId: a missing pair inserts a newly mapped
        /// entity, and an existing one is overwritten in place. SingleOrDefault throws if the pair
        /// already matches more than one row.
        /// </summary>
        public void SaveEmployeesFilters(EmployeeFilteringModel model)
        {
            var dbModel = _dbContext.EmployeeFilterings.SingleOrDefault(p => p.TypeCode == model.TypeCode && p.ReferenceId == model.ReferenceId);
            if (dbModel == null)
            {
                var result = Mapper.Map<EmployeeFiltering>(model);
                _dbContext.EmployeeFilterings.Add(result);
            }
            else
            {
                // The stored key is copied onto the caller's model before SetValues copies
                // same-named properties onto the tracked entity. Without this, the model's
                // EmployeeFiltersId would be copied over the entity's key.
                model.EmployeeFiltersId = dbModel.EmployeeFiltersId;
                _dbContext.Entry(dbModel).CurrentValues.SetValues(model);
                // Marking the whole entity Modified makes SaveChanges write every column, even
                // where SetValues found no change, so an unchanged save still counts as one
                // written entry.
                _dbContext.Entry(dbModel).State = System.Data.Entity.EntityState.Modified;
            }
            // OperationResult holds the count of entries SaveChanges wrote, which is 1 for a
            // single insert or update.
            OperationResult = _dbContext.SaveChanges();
        }


        /// <summary>
        /// Stores employeeFilter text in the column that typeCode chooses, for the row whose key
        /// equals refID. Type 1 uses Wf_RequestType, 2 FingerArea, 3 NotificationTemplateType, 4
        /// PMS.AppraisalSettingDetails, 5 CircularsDecision and 6 WF_Track. Both values go in as
        /// Dapper parameters, and Dapper opens the closed connection for each Execute.
        /// </summary>
        public void UpdateEmployeeConditions(int refID, string employeeFilter, byte typeCode)
        {
            using (System.Data.IDbConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                var query = new StringBuilder();
                // Any other typeCode leaves the command text empty, and that text is still
                // executed at the end.
                if (typeCode == 1)
                {
                    query.AppendLine("UPDATE [Wf_RequestType] SET EmployeeFilter = @EmployeeFilter WHERE RequestTypeId = @RefID");

                }
                else if (typeCode == 3)
                {
                    query.AppendLine("UPDATE [NotificationTemplateType] SET NotificationTypeCondition = @EmployeeFilter WHERE NotificationTemplateTypeCode = @RefID");

                }
                else if (typeCode == 2)
                {

                    query.AppendLine("UPDATE [FingerArea] SET AreaConditions = @EmployeeFilter WHERE FingerAreaCode = @RefID");

                }
                else if (typeCode == 4)
                {

                    query.AppendLine("UPDATE PMS.AppraisalSettingDetails SET EmployeeFilter = @EmployeeFilter WHERE AppraisalSettingDetailCode = @RefID");

                }
               
                else if (typeCode == 5)
                {
                 
                    query.AppendLine("UPDATE CircularsDecision SET EmployeeFilter = @EmployeeFilter WHERE CircularsDecisionCode = @RefID");

                    // For type 5 the filter is also run at once: every employee passing it who is
                    // not yet linked to decision refID is inserted into CircularsDecisionEmployee.
                    // For refID 12 the select begins SELECT 12,emp.EmployeeCode ,0,1,0, with the
                    // id written in as a number and the rest as fixed values.
                    StringBuilder sbInsert = new StringBuilder();
                    sbInsert.AppendLine(" insert CircularsDecisionEmployee  ");
                    sbInsert.AppendLine(" SELECT "+ refID +",emp.EmployeeCode ,0,1,0 FROM Employees  emp ");
                    // These joins define the aliases divisions, departments, Positions and
                    // Sections that the group criteria of GetEmployeesSearch refer to. LEFT joins
                    // keep employees with no matching row, whose group columns are then null.
                    sbInsert.AppendLine(" LEFT JOIN Divisions divisions ON emp.DivisionCode =divisions.DivisionCode ");
                    sbInsert.AppendLine(" LEFT JOIN Departments departments ON emp.DepartmentCode = departments.DepartmentCode ");
                    sbInsert.AppendLine(" LEFT JOIN Positions Positions  ON emp.PositionCode = Positions.PositionCode  ");
                    sbInsert.AppendLine(" LEFT JOIN Sections Sections  ON emp.SectionCode = Sections.SectionCode ");
                    sbInsert.AppendLine(" where 1=1  ");
                    // Employees already assigned to the decision are not inserted again.
                    sbInsert.AppendLine(" and emp.EmployeeCode not in (select EmployeeCode from CircularsDecisionEmployee where CircularsDecisionCode = @RefID) ");
                    // The filter text is appended to the statement as it is, after where 1=1 and
                    // the exclusion, so it must consist of clauses that each begin with "and".
                    sbInsert.AppendLine(employeeFilter);
                    // The insert runs as its own command before the update below, outside any
                    // shared transaction, so a failure in the update leaves the inserted rows in
                    // place.
                    conn.Execute(sbInsert.ToString(), new { RefID = refID }, null, null, null);

                }else if (typeCode == 6)
                {
                    query.AppendLine("UPDATE [WF_Track] SET EmployeeFilter = @EmployeeFilter WHERE TrackId = @RefID");

                }

                // Runs the chosen update with EmployeeFilter and RefID bound as parameters.
                conn.Execute(query.ToString(), new {EmployeeFilter = employeeFilter, RefID = refID}, null, null, null);
            }
        }

        #endregion
    }
}
