/*
 * Manages employee candidacy records through an Entity Framework context and checks which
 * employees may stand for a given candidacy setup. Create, edit and delete calls report their
 * status through the inherited OperationResult rather than by throwing, so callers read that value
 * after each call. Read methods project entities into models and pick Arabic or other names from
 * the inherited LanguageId. The eligibility search combines a Dapper query for active HR statuses,
 * EF filters on dates and sections, and per-employee checks for manager roles and penalties.
 * Report building joins the candidacy, the employee, their photo on disk and their quality ratings
 * into flat report rows.
 */
using BLL.Base;
using DAL.Common;
using Dapper;
using Models.Base;
using Models.Common;
using Models.Common.Resources;
using Models.Personal;
using Models.WorkFlow.Resources;
using Models.DALTATOWebClients;
using DALTATOArchitectureBase.Paging;
using DALTATOWeb.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using Models.WorkFlow;


namespace BLL.Common
{
    public class EmployeeCandidacyRepository : BaseRepository, IRepository<EmployeeCandidacyModel, int>, IDisposable
    {
        #region Fields

        /// <summary>
        /// Set once Dispose has run, so a second call does not dispose the context again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// One context, created by the constructor and shared by every method, so entities loaded
        /// in one call stay tracked for later calls until Dispose releases it.
        /// </summary>
        private readonly CommonEntities _dbContext;
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance using below 
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="language">The language.</param>
        public EmployeeCandidacyRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // The repository owns this context; it is released only through Dispose.
            _dbContext = new CommonEntities(connectionString);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Standard dispose pattern: the context is disposed only on an explicit Dispose call
        /// (disposing is true), never from finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Releases the connection and change tracker shared by all methods; the
                    // repository must not be used after this.
                    _dbContext.Dispose();
                }
            }
            // Marks the instance as disposed so repeated calls become no-ops.
            this._disposed = true;
        }

        /// <summary>
        /// this will used to clean up unmanaged resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer work is left once managed resources are released, so finalization is
            // skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///  this will used to get all EmployeeCandidacy 
        /// </summary>
        /// <returns></returns>
        public List<EmployeeCandidacyModel> GetAll()
        {

            // Loads the whole candidacy table into memory, then AutoMapper converts each entity to
            // a model; an empty table gives an empty list.
            var cascadeSetup = AutoMapper.Mapper.Map<List<EmployeeCandidacy>, List<EmployeeCandidacyModel>>(
            _dbContext.EmployeeCandidacies.ToList());
            return cascadeSetup;
        }

        #region GetEmployeeCandidacyDetails

        /// <summary>GetEmployeeCandidacyDetails
        ///  this will used to get GetEmployeeCandidacyDetails with paging
        /// </summary>
        /// <param name="srchCandidacySetupCode"></param>
        /// <param name="srchSectionCode"></param>
        /// <param name="pagingRequest"> </param>
        /// <returns></returns>
        public PagingResult<EmployeeCandidacyModel> GetEmployeeCandidacyDetails(int? srchCandidacySetupCode, string srchSectionCode,
            PagingRequest pagingRequest)
        {
            // A null setup code or an empty section code disables that filter, so passing neither
            // returns every candidacy. The projection runs inside the query, so the language check
            // picks Arabic_Name for Arabic and Name otherwise before paging is applied.
            return _dbContext.EmployeeCandidacies.Where(p => !srchCandidacySetupCode.HasValue ||
                                                             p.CandidacySetupCode == srchCandidacySetupCode)
                .Where(p => string.IsNullOrEmpty(srchSectionCode) || p.SectionCode == srchSectionCode)
                .Select(p => new EmployeeCandidacyModel()
                {
                    EmployeeCode = p.EmployeeCode,
                    DepartmentName = LanguageId == Languages.Arabic ? p.Department.Arabic_Name : p.Department.Name,
                    SectionName = LanguageId == Languages.Arabic ? p.Section.Arabic_Name : p.Section.Name,
                    EmployeeName = LanguageId == Languages.Arabic ? p.Employee.Arabic_Name : p.Employee.Name,
                    ReasonCandidacy = p.ReasonCandidacy,
                    CandidacySetupCode = p.CandidacySetupCode,
                    CandidacySetupName = LanguageId == Languages.Arabic ? p.CandidacySetup.Arabic_Name : p.CandidacySetup.Name,
                    CandidacyTypeName = LanguageId == Languages.Arabic ? p.CandidacySetup.CandidacyType.Arabic_Name : p.CandidacySetup.CandidacyType.Name,
                    EmployeeCandidacyID = p.EmployeeCandidacyID
                }).ToPagingResult(pagingRequest);
        }
        #endregion


        /// <summary>
        ///  this will used to get GetById EmployeeCandidacy
        /// </summary>
        /// <param name="id"> </param>
        /// <returns></returns>
        public EmployeeCandidacyModel GetById(int id)
        {
            // Single throws if no candidacy has this ID, so callers must pass an existing key.
            var cascadeSetup = AutoMapper.Mapper.Map<EmployeeCandidacy, EmployeeCandidacyModel>(
            _dbContext.EmployeeCandidacies.Single(p => p.EmployeeCandidacyID == id));
            return cascadeSetup;
        }

        #region Add

        /// <summary>
        ///  this will used to Add EmployeeCandidacy
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(EmployeeCandidacyModel model)
        {

            // An employee may hold only one candidacy per setup; a second one returns the
            // AlreadyExist code without saving.
            var employeeCandidacyExist = _dbContext.EmployeeCandidacies.Any(p => p.CandidacySetupCode == model.CandidacySetupCode && p.EmployeeCode == model.EmployeeCode);
            if (employeeCandidacyExist)
            {
                OperationResult = (int)EnumOperationResult.AlreadyExist;
                return OperationResult;
            }

            // Counts candidacies already filed for this setup in the same section, to enforce the
            // per-section limit.
            var candidacySetup = _dbContext.EmployeeCandidacies.Count(p => p.CandidacySetupCode == model.CandidacySetupCode && p.SectionCode == model.SectionCode);
            var setup = _dbContext.CandidacySetups.FirstOrDefault(p => p.CandidacySetupCode == model.CandidacySetupCode);
            // If the setup row is missing, no limit is enforced. With MaxCountCandidatesForSection
            // = 3 and 3 rows in the section, 3 <= 3 holds and the add is refused.
            if (setup != null)
                if (setup.MaxCountCandidatesForSection <= candidacySetup)
                {
                    OperationResult = (int)EnumOperationResult.MaxCountExceeded;
                    return OperationResult;
                }
            // Passed both checks, so the model is mapped to a new entity and inserted.
            var employeeCandidacy = AutoMapper.Mapper.Map<EmployeeCandidacyModel, EmployeeCandidacy>(model);
            _dbContext.EmployeeCandidacies.Add(employeeCandidacy);
            // OperationResult becomes the number of rows written, while the method returns the
            // generated key; on refusal it returned the enum code instead.
            OperationResult = _dbContext.SaveChanges();
            return employeeCandidacy.EmployeeCandidacyID;
        }
        #endregion

        #region Edit
        /// <summary>
        /// this will used to Edit EmployeeCandidacy
        /// </summary>
        public void Edit(EmployeeCandidacyModel model)
        {
            // The same count is used as in Add, but the check is strict: with a limit of 3, Edit
            // is refused only once the section already holds 4 or more rows.
            var candidacySetup = _dbContext.EmployeeCandidacies.Count(p => p.CandidacySetupCode == model.CandidacySetupCode && p.SectionCode == model.SectionCode);
            var setup = _dbContext.CandidacySetups.FirstOrDefault(p => p.CandidacySetupCode == model.CandidacySetupCode);
            if (setup != null)
                if (setup.MaxCountCandidatesForSection < candidacySetup)
                {
                    OperationResult = (int)EnumOperationResult.MaxCountExceeded;
                    return;
                }
            // Loads the candidacy together with its quality rows so they can be replaced; Single
            // throws if the ID does not exist.
            var employeeCandidacy =
                _dbContext.EmployeeCandidacies.Include(p => p.EmployeeCandidacyQualities)
                    .Single(p => p.EmployeeCandidacyID == model.EmployeeCandidacyID);

            // Copies values from the model onto the tracked entity by matching property names.
            _dbContext.Entry(employeeCandidacy).CurrentValues.SetValues(model);

            // Existing quality ratings are all deleted and then rebuilt from the model, so the
            // model must carry the full set, not only changes.
            _dbContext.EmployeeCandidacyQualities.RemoveRange(employeeCandidacy.EmployeeCandidacyQualities);

            // Each submitted rating is mapped to a new entity and attached to the parent
            // collection, which links it to this candidacy.
            foreach (var candidacyQuality in model.EmployeeCandidacyQuality)
            {
                var quality =
                    AutoMapper.Mapper.Map<EmployeeCandidacyQualityModel, EmployeeCandidacyQuality>(
                    candidacyQuality);
                employeeCandidacy.EmployeeCandidacyQualities.Add(quality);
            }
            // Forces the context to notice the collection and value changes before saving.
            _dbContext.ChangeTracker.DetectChanges();
            OperationResult = _dbContext.SaveChanges();
            // A save that touched no rows is still reported as Success.
            if (OperationResult == 0)
                OperationResult = (int)EnumOperationResult.Success;
        }
        #endregion

        #region Delete
        /// <summary>
        /// this wil used to delete EmployeeCandidacy
        /// </summary>
        /// <param name="id"></param>
        public void Delete(int id)
        {
            // A candidacy already used by voting candidates cannot be removed; RelationExist is
            // reported and nothing is deleted.
            if (_dbContext.VotingCandidates.Any(p => p.EmployeeCandidacyID == id))
            {
                OperationResult = (int)EnumOperationResult.RelationExist;
                return;
            }
            // Single throws if the ID does not exist.
            var employeeCandidacy =
                _dbContext.EmployeeCandidacies.Include(p => p.EmployeeCandidacyQualities)
                    .Single(p => p.EmployeeCandidacyID == id);

            // Child quality rows are removed before the parent, and both go out in one SaveChanges
            // call.
            _dbContext.EmployeeCandidacyQualities.RemoveRange(employeeCandidacy.EmployeeCandidacyQualities);
            _dbContext.EmployeeCandidacies.Remove(employeeCandidacy);

            OperationResult = _dbContext.SaveChanges();
        }


        #endregion

        #region GetQualityDegreeName

        /// <summary>
        /// this method is used to return the quality degree
        /// </summary>
        /// <param name="qualityDegreeCode"></param>
        /// <returns></returns>
        public string GetQualityDegreeName(int qualityDegreeCode)
        {
            // Maps rating codes 1 to 5 onto localized labels, from weak up to excellent.
            if (qualityDegreeCode == 1)
            {
                return WFCommonRes.MsgWeak;
            }
            if (qualityDegreeCode == 2)
            {
                return WFCommonRes.MsgAcceptable;
            }
            if (qualityDegreeCode == 3)
            {
                return WFCommonRes.MsgGood;
            }
            if (qualityDegreeCode == 4)
            {
                return WFCommonRes.MsgVeryGood;
            }
            if (qualityDegreeCode == 5)
            {
                return WFCommonRes.MsgExcellent;
            }
            // Any other code, including 0 for an unrated standard, yields an empty label.
            return string.Empty;
        }
        #endregion

        private void resizeImage(string path, string originalFilename, int width, int height)
        {
            Image img = Image.FromFile(path + originalFilename);
            Bitmap bmp = new Bitmap(width, height);
            Graphics gr = Graphics.FromImage(bmp);

            //Set the interpolation etc...
            gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gr.SmoothingMode = SmoothingMode.HighQuality;
            gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
            gr.CompositingQuality = CompositingQuality.HighQuality;

            gr.DrawImage(img, 0, 0, width, height);

            ImageCodecInfo[] info = ImageCodecInfo.GetImageEncoders();
            bmp.Save(path + width.ToString() + "." + originalFilename);
        }

        #region GetEmployeeCandidacyDetails

        /// <summary>
        ///  this will used to CandidacyReport GetEmployeeCandidacyDetails 
        /// </summary>
        /// <param name="employeeCandidacyId"></param>
        /// <returns></returns>
        public List<EmployeeCandidacyReportModel> GetEmployeeCandidacyDetails(int employeeCandidacyId)
        {
            // The report is a flat list: the first row carries the employee header data and each
            // following row one quality rating.
            var report = new List<EmployeeCandidacyReportModel>();

            var model = new EmployeeCandidacyReportModel();
            // Reuses GetById, so a missing candidacy throws here; the employee, position and
            // department lookups also use Single and throw when absent.
            var employeeCandidacy = GetById(employeeCandidacyId);
            var employee = _dbContext.Employees.Single(p => p.EmployeeCode == employeeCandidacy.EmployeeCode);

            // Only the first month row for the setup is used, if any.
            var monthSetup = _dbContext.CandidacySetupMonths.FirstOrDefault(p => p.CandidacySetupCode == employeeCandidacy.CandidacySetupCode);

            model.EmployeeNameEn = employee.Name;
            // Header name, position and department use the English names whatever the language
            // setting.
            model.Position = _dbContext.Positions.Single(p => p.PositionCode == employee.PositionCode).Name;
            model.Department = _dbContext.Departments.Single(p => p.DepartmentCode == employee.DepartmentCode).Name;
            model.HiringDate = employee.HiringDate;
            model.Comment = employeeCandidacy.ReasonCandidacy;
            var candidacySetup =
                _dbContext.CandidacySetups.FirstOrDefault(
                    p => p.CandidacySetupCode == employeeCandidacy.CandidacySetupCode);
            // Year stays unset when the setup row is missing.
            if (candidacySetup != null)
                model.Year = candidacySetup.Year;
            if (monthSetup?.Month != null)
            {
                // A fresh DateTimeFormatInfo uses invariant culture, so month names are English;
                // month 1 gives "January", shortened to "Jan".
                var monthInfo = new DateTimeFormatInfo();
                var month = monthInfo.GetMonthName(monthSetup.Month);
                model.Month = month.Substring(0, 3);
            }

            // The photo is looked up in a folder named after the employee code under the camera
            // picture path from the selected branch's settings.
            var photoPath = Path.Combine(AppBranchProperties.SelectedBranch.GetAppSettingByKey(ClientKeySetting.CAMERA_PIC_PATH), employee.EmployeeCode.ToString());
            string filename = Path.Combine(photoPath, "0.OSJ");
            // With no photo file the report simply has no image.
            if (File.Exists(filename))
            {

                // The image is scaled to 125 by 150 pixels and re-encoded as JPEG into memory for
                // the report.
                Bitmap bmpTest = new Bitmap(Image.FromFile(filename), new Size(125, 150));
                var stream = new MemoryStream();
                bmpTest.Save(stream, ImageFormat.Jpeg);
                model.EmployeePhoto = stream.GetBuffer();
            }

            // Header row goes first so quality rows follow it in order.
            report.Add(model);

            // Quality standard names use Name for English and Arabic_Name otherwise, and degree
            // codes become labels through GetQualityDegreeName.
            foreach (var quality in
                _dbContext.EmployeeCandidacyQualities.Where(p => p.EmployeeCandidacyID == employeeCandidacyId).Include(p => p.QualityStandard).ToList()
            )
            {
                report.Add(new EmployeeCandidacyReportModel()
                {
                    EmployeeCandidacyQualityCode = quality.EmployeeCandidacyQualityCode,
                    QualityStandardName = (LanguageId == Languages.English
                           ? quality.QualityStandard.Name
                           : quality.QualityStandard.Arabic_Name),
                    EmployeeCandidacyID = quality.EmployeeCandidacyID,
                    QualityStandardCode = quality.QualityStandardCode,
                    QualityDegree = GetQualityDegreeName(quality.QualityDegreeCode)
                });
            }

            return report;
        }
        #endregion

        #region GetEmployeeCandidacyQuality

        /// <summary>
        /// this will used to GetEmployeeCandidacyQuality
        /// </summary>
        /// <param name="employeeCandidacyId"></param>
        /// <returns></returns>
        public List<EmployeeCandidacyQualityModel> GetEmployeeCandidacyQuality(int? employeeCandidacyId)
        {
            var candidacyQuality = new List<EmployeeCandidacyQualityModel>();
            // A null ID lists the quality ratings of every candidacy rather than of one.
            var candidacyQualityList = _dbContext.EmployeeCandidacyQualities
                .Where(p => employeeCandidacyId == null || p.EmployeeCandidacyID == employeeCandidacyId)
                .Include(p => p.QualityStandard).ToList();
            foreach (var quality in candidacyQualityList)
            {
                // Rated standards come first, with their stored degree code.
                candidacyQuality.Add(new EmployeeCandidacyQualityModel()
                {
                    IsSelected = true,
                    EmployeeCandidacyQualityCode = quality.EmployeeCandidacyQualityCode,
                    QualityStandardName = (LanguageId == Languages.English
                           ? quality.QualityStandard.Name
                           : quality.QualityStandard.Arabic_Name),
                    EmployeeCandidacyID = quality.EmployeeCandidacyID,
                    QualityStandardCode = quality.QualityStandardCode,
                    QualityDegreeCode = quality.QualityDegreeCode
                });
            }
            // Collects the standards already rated so the remaining ones can be added as blank
            // entries.
            var qualityStandardCodes = candidacyQualityList.Select(p => p.QualityStandardCode).ToList();
            // Standards with no rating in the list above are fetched from the master table.
            var qualityStandardList = _dbContext.QualityStandards.Where(p => !qualityStandardCodes.Contains(p.QualityStandardCode)).ToList();
            foreach (var quality in qualityStandardList)
            {
                // Unrated standards get no degree code and the candidacy ID, or 0 when none was
                // given, so the caller sees every standard once.
                candidacyQuality.Add(new EmployeeCandidacyQualityModel()
                {
                    IsSelected = true,
                    QualityStandardName = (LanguageId == Languages.English
                           ? quality.Name
                           : quality.Arabic_Name),
                    EmployeeCandidacyID = employeeCandidacyId.GetValueOrDefault(),
                    QualityStandardCode = quality.QualityStandardCode,
                });
            }
            return candidacyQuality;


        }
        #endregion

        #region GetEmployeeForCandidacy

        /// <summary>
        /// this will used to GetFilteredEmployees employee
        /// </summary>
        /// <param name="employeeSearch"></param>
        /// <param name="candidacyType"> </param>
        /// <param name="candidacySetupCode"> </param>
        /// <param name="section"> </param>
        /// <param name="country"> </param>
        /// <returns></returns>
        public List<EmployeeModel> GetEmployeeForCandidacy(EmployeeSearch employeeSearch, CandidacyTypeModel candidacyType, int candidacySetupCode,
            string section, string country)
        {

            // HR status codes marked active, read with Dapper on a separate connection built from
            // the context's connection string.
            var statusList = new List<int>();
            using (IDbConnection db = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = db.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }


            // The setup is read through its own repository, which opens a second context.
            var candidacySetupRep = new CandidacySetupRepository(ConnectionString, LanguageId);
            var candidacySetup = candidacySetupRep.GetById(candidacySetupCode);
            // When the setup builds on earlier rounds, the only candidates are employees who
            // already hold a candidacy of the same type in this section; the date, role and
            // penalty checks below are skipped.
            if (candidacySetup.DependOnPreviousCandidacies)
            {
                var candidacyTypeCode = candidacySetup.CandidacyTypeCode;
                var candidacySetupCodes =
                    _dbContext.CandidacySetups.Where(p => p.CandidacyTypeCode == candidacyTypeCode)
                        .Select(p => p.CandidacySetupCode)
                        .ToList();
                // Gathers the employees with a candidacy in any setup of this type for the given
                // section.
                var employeeCodes =
                    _dbContext.EmployeeCandidacies.Where(
                        p => candidacySetupCodes.Contains(p.CandidacySetupCode) && p.SectionCode == section)
                        .Select(p => p.EmployeeCode)
                        .ToList();
                // For country "EG" the employee's Active flag decides, elsewhere membership in the
                // active HR status list. Display names are prefixed with the code, as in "12 -
                // name".
                return _dbContext.Employees.Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                    .Where(p => employeeCodes.Contains(p.EmployeeCode))
                    .Where(p => employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode)
                    .Select(s => new EmployeeModel()
                    {
                        EmployeeCode = s.EmployeeCode,
                        Name = s.EmployeeCode + " - " + s.Name,
                        Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                        PositionCode = s.PositionCode,
                        UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
                    }).ToList();
            }
            // FromDate is the reference date for the probation and hiring-date rules; the hiring
            // rule calls Value and throws if it is null.
            var fromDate = candidacySetup.FromDate;

            // Because && binds before ||, an employee passes if they are in one of the searched
            // sections and in the user's employee list, or if their code equals EmpCode.
            var query = _dbContext.Employees.Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                .Where(p => employeeSearch.SectionCode.Contains(p.SectionCode) && employeeSearch.UserEmployees.Contains(p.EmployeeCode) ||
                   p.EmployeeCode == employeeSearch.EmpCode)
                .Where(p => employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode).AsQueryable();
            // Keeps only employees whose probation date is before the setup start date, comparing
            // dates without time.
            if (candidacyType.FinishedTestPeriod)
            {
                query = query.Where(p =>
                    DbFunctions.TruncateTime(fromDate) >
                    DbFunctions.TruncateTime(p.ProbationDate)
                    );
            }
            // With a value of 6, the cutoff is FromDate moved back six months, and only employees
            // hired before that cutoff remain.
            if (candidacyType.MonthsCountAfterHiringDate > 0)
            {
                var date = fromDate.Value.AddMonths(-(candidacyType.MonthsCountAfterHiringDate));
                query = query.Where(p => DbFunctions.TruncateTime(date) >
                                         DbFunctions.TruncateTime(p.HiringDate));
            }

            // The query runs here; the remaining checks work on this in-memory list.
            var filterdEmployees = query.Select(s => new EmployeeModel()
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                PositionCode = s.PositionCode,
                UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()

            }).ToList();
            // Each employee is checked in turn, and each check issues its own database queries, so
            // cost grows with the number of employees.
            var excludedEmployeeList = new List<int>();
            foreach (var emp in filterdEmployees)
            {
                // Employees not matching any allowed role of the candidacy type are dropped.
                if (!CheckCandidacyType(candidacyType, emp.EmployeeCode))
                {
                    excludedEmployeeList.Add(emp.EmployeeCode);
                    continue;
                }
                // Employees barred by a penalty are dropped.
                if (!CheckHavePenalties(candidacyType, emp.EmployeeCode, candidacySetupCode))
                {
                    excludedEmployeeList.Add(emp.EmployeeCode);
                    continue;
                }
            }
            // Returns the filtered employees minus those excluded by the role and penalty checks.
            return filterdEmployees.Where(p => !excludedEmployeeList.Contains(p.EmployeeCode)).ToList();
        }
        #endregion

        #region CheckCandidacyType
        /// <summary>
        /// this will used to CheckCandidacyType
        /// </summary>
        /// <param name="candidacyType"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        private bool CheckCandidacyType(CandidacyTypeModel candidacyType, int employeeId)
        {
            // Allowed candidate roles for the type; an empty list makes the method return false,
            // excluding every employee.
            var candidacyTypes = candidacyType.CandidacyTypeDetail.Select(p => p.CandidatesTypeCode).ToList();
            foreach (var type in candidacyTypes)
            {
                if (type == ((int)CandidatesType.DepartmentManager))
                {
                    if (_dbContext.Employees.Any(w => w.Section.Department.ManagerCode == employeeId))
                    {
                        return true;
                    }
                }
                if (type == ((int)CandidatesType.SectionManager))
                {
                    if (_dbContext.Employees.Any(w => w.Section.ManagerCode == employeeId))
                    {
                        return true;
                    }
                }
                if (type == ((int)CandidatesType.EmployeeManager))
                {
                    if (_dbContext.Employees.Any(w => w.EmployeesExtend.ManagerCode == employeeId))
                    {
                        return true;
                    }
                }
                // Codes are checked in list order and the method returns at the first decision, so
                // a ManagersByPosition entry stops the loop even if later codes remain.
                if (type == ((int)CandidatesType.ManagersByPosition))
                {
                    // Each flag is true when the employee holds a manager role whose own candidate
                    // type is not in the allowed list.
                    var chkdep = _dbContext.Employees.Any(w => w.Section.Department.ManagerCode == employeeId) && !candidacyTypes.Contains((int)CandidatesType.DepartmentManager);
                    var chksec = _dbContext.Employees.Any(w => w.Section.ManagerCode == employeeId) && !candidacyTypes.Contains((int)CandidatesType.SectionManager);
                    // Matches on the employee-manager role held through the employees' extension.
                    var chktype = _dbContext.Employees.Any(w => w.EmployeesExtend.ManagerCode == employeeId) && !candidacyTypes.Contains((int)CandidatesType.EmployeeManager);

                    // Holding such an unlisted manager role excludes the employee; otherwise
                    // ManagersByPosition admits them.
                    if (chkdep || chksec || chktype)
                    {
                        return false;
                    }

                    return true;
                }
            }
            // No listed role matched, so the employee is not eligible.
            return false;
        }
        #endregion


        #region CheckHavePenalties
        /// <summary>
        /// this will used to CheckHavePenalties
        /// </summary>
        /// <param name="candidacyType"></param>
        /// <param name="employeeId"></param>
        /// <param name="candidacySetupCode"> </param>
        /// <returns></returns>
        private bool CheckHavePenalties(CandidacyTypeModel candidacyType, int employeeId, int candidacySetupCode)
        {
            // For each penalty category tied to the candidacy type, every penalty kind in that
            // category is checked against the employee's most recent penalty of that kind.
            foreach (var penaltyCategory in candidacyType.CandidacyTypePenalty.ToList())
            {
                foreach (var penalties in _dbContext.PenaltiesLists.Where(p => p.PenaltyCategoryCode == penaltyCategory.PenaltyCategoryCode).ToList())
                {
                    // Only the latest penalty by date counts for each kind.
                    var penalty = _dbContext.Penalties.Where(p => p.PenaltyCode == penalties.PenaltyCode
                        && p.EmployeeCode == employeeId).OrderByDescending(p => p.Date).FirstOrDefault();
                    // A category set to prevent candidature excludes the employee for any such
                    // penalty, however old.
                    if (penalty != null && penaltyCategory.PreventFromCandidature == true)
                    {
                        return false;
                    }
                    if (penalty != null && penaltyCategory.PreventFromCandidature == false)
                    {
                        // Otherwise the penalty bars the employee until its date plus the waiting
                        // months, with a missing count meaning 0; Date.Value throws if the penalty
                        // has no date.
                        var x = penalty.Date.Value.AddMonths(penaltyCategory.CandidatureAfterMonthsCount.GetValueOrDefault());
                        // The setup is loaded again for each penalty found, through a new
                        // repository instance.
                        var candidacySetupRep = new CandidacySetupRepository(ConnectionString, LanguageId);
                        var candidacySetup = candidacySetupRep.GetById(candidacySetupCode);

                        // With a penalty dated 4 months before FromDate and a wait of 6 months,
                        // the end of the wait falls after FromDate, so the employee is excluded.
                        if (x > candidacySetup.FromDate)
                        {
                            return false;
                        }

                    }
                }
            }
            // No barring penalty was found, including when the type lists no penalty categories.
            return true;
        }

        #endregion

        #region CheckCandidacySetupExpired
        /// <summary>
        /// this will used to CheckCandidacySetupIsExpired
        /// </summary>
        /// <param name="candidacySetupCode"></param>
        /// <param name="candidacyTypeCode"> </param>
        /// <returns></returns>
        public bool CheckCandidacySetupIsExpired(int candidacySetupCode, out int candidacyTypeCode)
        {
            // The out value stays 0 when the setup does not exist.
            candidacyTypeCode = 0;
            var candidacySetup =
                _dbContext.CandidacySetups.FirstOrDefault(p => p.CandidacySetupCode == candidacySetupCode);
            if (candidacySetup != null)
            {
                candidacyTypeCode = candidacySetup.CandidacyTypeCode;
                // Comparison uses today's date with no time part.
                var toDate = DateTime.Now.Date;
                // The setup is open only while today lies between FromDate and ToDate, both ends
                // included; then false is returned.
                if (candidacySetup.FromDate <= toDate &&
                candidacySetup.ToDate >= toDate)
                {
                    return false;
                }
            }

            // An unknown setup, or a date outside the range, counts as expired.
            return true;
        }
        #endregion

        #endregion
    }
}
