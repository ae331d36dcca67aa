/*
 * Serves lookup lists and a few configuration-driven queries for an HR system, turning database
 * rows into model objects that carry a code plus English and Arabic names. Most methods query the
 * shared CommonEntities context through Entity Framework projections and materialize the rows with
 * ToList or FirstOrDefault, so callers get plain model objects. The other methods build SQL text
 * and run it with Dapper on a SqlConnection opened for that one call. That connection uses the
 * repository's connection string, one read from configuration, or one the caller passes in.
 * Several methods read a key from the ConfigParameters table and change their filtering from its
 * value. The context lives as long as the repository and is released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DALTATOArchitectureBase.ExtensionMethods;
using DAL.Common;
using Models.Common;
using Models.Recruitment;
using Models.Base;
using AutoMapper;
using BLL.Base;
using System.Data;
using Dapper;
using Models.WorkFlow;
using LevelModel = Models.Common.LevelModel;

namespace BLL.Common
{
    /// <summary>
    /// Each instance owns one Entity Framework context, which is created in the constructor and
    /// released by Dispose. After Dispose, the context-based methods can no longer run, while the
    /// Dapper methods still open their own connections.
    /// </summary>
    public class LookupRepository : BaseRepository
    {
        /// <summary>
        /// Set by Dispose(bool) so that a second Dispose call does not release the context again.
        /// </summary>
        private bool _disposed;


        /// <summary>
        /// Shared by every Entity Framework method in this class. The Dapper methods never touch
        /// it.
        /// </summary>
        private readonly CommonEntities _dbContext;

        /// <summary>
        /// The connection string and language also go to BaseRepository, which is where the
        /// ConnectionString and LanguageId used further down come from.
        /// </summary>
        public LookupRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
           

        }

        /// <summary>
        /// Standard dispose pattern: disposing is true only when called from the public Dispose,
        /// and only then is the managed context released. The flag is set in either case.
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
        /// <summary>
        /// Public entry point. Calling it twice is harmless because of the _disposed check.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalizer needs to run for this object once its resources
            // are released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lists every user type with its code and both names. The projection means no
        /// SecurityUsers data ends up in the returned models.
        /// </summary>
        public List<UserTypeModel> GetAllUserTypes()
        {
            return _dbContext.UserTypes.Include(a => a.SecurityUsers).Select(t => new UserTypeModel
            {
                UserTypeCode = t.UserTypeCode,
                Name = t.Name,
                Arabic_Name = t.Arabic_Name
            }).ToList();


        }

        /// <summary>
        /// Loads visible user types, then hides part of the organization range, codes 30 to 35,
        /// depending on the AddOrganizationStructureFrom setting.
        /// </summary>
        public List<UserTypeModel> GetAllUserTypesAndOrg()
        {
            List<UserTypeModel> userTypeList = _dbContext.UserTypes.Include(a => a.SecurityUsers)
            .Where(a=>a.IsVisible)
             .Select(t => new UserTypeModel
             {
                 UserTypeCode = t.UserTypeCode,
                 Name = t.Name,
                 Arabic_Name = t.Arabic_Name
             }).ToList();
           //Org User Type
            List<int> OrgUserTypeList = new List<int> { 30, 31, 32, 33, 34, 35 };
            // The setting is parsed as a short, and each recognized value removes a tail of the 30
            // to 35 range. For example, 72 removes 33, 34 and 35, and 74 removes 31 through 35 but
            // keeps 30. Any value other than 68 or 70 to 74 leaves the list unfiltered.
            var levelNo = Convert.ToInt16(_dbContext.ConfigParameters.FirstOrDefault(p => p.ConfigKey == "AddOrganizationStructureFrom").ConfigValue);
            if (levelNo == 68)
            {
                // Value 68 removes all six codes from 30 to 35. This and every later branch filter
                // the already loaded list in memory, not in SQL.
                userTypeList = userTypeList.Where(p => !OrgUserTypeList.Contains(p.UserTypeCode.Value)).ToList();
            }
            else if (levelNo == 70)
            {
                OrgUserTypeList = new List<int> { 35 };
                userTypeList = userTypeList.Where(p => !OrgUserTypeList.Contains(p.UserTypeCode.Value)).ToList();
            }
            else if (levelNo == 71)
            {
                OrgUserTypeList = new List<int> { 34, 35 };
                userTypeList = userTypeList.Where(p => !OrgUserTypeList.Contains(p.UserTypeCode.Value)).ToList();
            }
            else if (levelNo == 72)
            {
                OrgUserTypeList = new List<int> { 33,34, 35 };
                userTypeList = userTypeList.Where(p => !OrgUserTypeList.Contains(p.UserTypeCode.Value)).ToList();
            }
            else if (levelNo == 73)
            {
                OrgUserTypeList = new List<int> { 32, 33, 34, 35 };
                userTypeList = userTypeList.Where(p => !OrgUserTypeList.Contains(p.UserTypeCode.Value)).ToList();
            }
            else if (levelNo == 74)
            {
                OrgUserTypeList = new List<int> { 31, 32, 33, 34, 35 };
                userTypeList = userTypeList.Where(p => !OrgUserTypeList.Contains(p.UserTypeCode.Value)).ToList();
            }

            return userTypeList;
        }

        /// <summary>
        ///  this function to get the selected user types that are not assigned to any user yet
        /// </summary>
        /// <param name="userTypeSelect">
        /// int[] userTypeSelect = {1, 2,3 }  1,2,3 is userTypeCode
        /// </param>
        /// <returns></returns>
        public List<UserTypeModel> GetUserTypesAvailable(int[] userTypeSelect)
        {
            // A type is kept when its code is in userTypeSelect and none of its linked security
            // users has a type code in that same array. With {1, 2, 3}, type 2 drops out as soon
            // as one of its users carries code 1, 2 or 3. Codes that match no row are simply
            // absent from the result.
            return _dbContext.UserTypes.Include(a => a.SecurityUsers).Where(w => userTypeSelect.Contains(w.UserTypeCode) &&
                                                                                 !w.SecurityUsers.Any(
                                                                                     a =>
                                                                                         userTypeSelect.Contains(
                                                                                             a.UserTypeCode.Value)))
                .Select(t => new UserTypeModel
                {
                    UserTypeCode = t.UserTypeCode,
                    Name = t.Name,
                    Arabic_Name = t.Arabic_Name
                }).ToList();

        }

        /// <summary>
        /// Takes the configuration update with the highest UpdateNumber and splits that number into
        /// two parts on the returned model.
        /// </summary>
        public ConfigurationUpdateModel GetUpdateNumberConfigurationUpdate()
        {
            ConfigurationUpdateModel model =
               
                     _dbContext.ConfigurationUpdates.OrderByDescending(p => p.UpdateNumber)
                        .Select(x => new ConfigurationUpdateModel
                        {
                            ID = x.ID,
                            UpdateNumber = x.UpdateNumber,
                            UpdateDate = x.UpdateDate
                        }).FirstOrDefault();
            // Numbers above 100 are split into hundreds and remainder. With integer fields, 345
            // gives Number2 = 3 and UpdateNumber = 45. Exactly 100 is not above 100, so it stays
            // 100 with Number2 = 0.
            if (model.UpdateNumber > 100)
            {
                model.Number2 = model.UpdateNumber / 100;
                model.UpdateNumber = model.UpdateNumber - (model.Number2 * 100);
            }
            else
            {
                model.Number2 = 0;
            }
            return model;
        }

        /// <summary>
        /// Covers reports whose IsForAllBranchs flag is false. ReportName is the English name when
        /// the repository's LanguageId is English and the Arabic name for any other language, while
        /// Name and Arabic_Name are both always filled.
        /// </summary>
        public List<ConsolidatedReportModel> GetConsolidatedReport()
        {
            return _dbContext.ConsolidatedReports
                .Where(p => p.IsForAllBranchs == false)
                .Select(s => new ConsolidatedReportModel
                {
                    ConsolidatedReportCode = s.ConsolidatedReportCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    ReportName = LanguageId == Models.Base.Languages.English ? s.ReportName : s.ReportNameAr
                }).ToList();
        }

        /// <summary>
        /// Same projection as GetConsolidatedReport but for reports flagged for all branches.
        /// Because the flag is a plain bool, the two methods together return every report row.
        /// </summary>
        public List<ConsolidatedReportModel> GetConsolidatedReportForAllBranchs()
        {
            return _dbContext.ConsolidatedReports
                .Where(p => p.IsForAllBranchs)
                .Select(s => new ConsolidatedReportModel
                {
                    ConsolidatedReportCode = s.ConsolidatedReportCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    ReportName = LanguageId == Models.Base.Languages.English ? s.ReportName : s.ReportNameAr
                }).ToList();
        }
        /// <summary>
        /// Unlike GetUserTypesAvailable, this returns every selected type whether or not users are
        /// already assigned to it.
        /// </summary>
        public List<UserTypeModel> GetUserTypesNotification(int[] userTypeSelect)
        {
            return _dbContext.UserTypes.Include(a => a.SecurityUsers).Where(w => userTypeSelect.Contains(w.UserTypeCode))
                .Select(t => new UserTypeModel
                {
                    UserTypeCode = t.UserTypeCode,
                    Name = t.Name,
                    Arabic_Name = t.Arabic_Name
                }).ToList();

        }
        /// <summary>
        /// this function to get (Is Login, Is Service, Is Job Applicant, Is Insurer) user type
        /// that we neden to sent user password
        /// </summary>
        /// <returns></returns>
        public List<UserTypeModel> GetUserTypes()
        {
            // The four codes are fixed here. A further type would only be returned if its code is
            // added to this array.
            int[] userTypeSelect = { 10, 11, 12, 13 };
            return _dbContext.UserTypes.Include(a => a.SecurityUsers).Where(w => userTypeSelect.Contains(w.UserTypeCode))
                .Select(t => new UserTypeModel
                {
                    UserTypeCode = t.UserTypeCode,
                    Name = t.Name,
                    Arabic_Name = t.Arabic_Name
                }).ToList();

        }

        /// <summary>
        /// Returns null when no level has the given code.
        /// </summary>
        public LevelModel GetLevelById(byte levelCode)
        {
            return _dbContext.Levels.Where(x => x.LevelCode == levelCode).Select(s => new LevelModel
            {
                LevelCode = s.LevelCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).FirstOrDefault();
        }

        /// <summary>
        /// With NameOnly the names are plain. Any other text kind prefixes the code, so level 5
        /// named Manager reads 5-Manager. LevelName always holds the unprefixed name: Arabic when
        /// the current language is Arabic, English otherwise.
        /// </summary>
        public List<LevelModel> GetLevels(Languages currentLanguage, DropDownTextKinds textKind)
        {
            if (textKind == DropDownTextKinds.NameOnly)
            {
                return _dbContext.Levels.Select(s => new LevelModel
                {
                    LevelCode = s.LevelCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    LevelName = currentLanguage == Languages.Arabic ? s.Arabic_Name : s.Name

                }).ToList();
            }
            return _dbContext.Levels.Select(s => new LevelModel
            {
                LevelCode = s.LevelCode,
                Name = s.LevelCode + "-" + s.Name,
                Arabic_Name = s.LevelCode + "-" + s.Arabic_Name,
                LevelName = currentLanguage == Languages.Arabic ? s.Arabic_Name : s.Name

            }).ToList();

        }

        public List<EducationStatusModel> GetEducationStatus()
        {
            return _dbContext.EducationStatus.Select(s => new EducationStatusModel
            {
                EducationStatusCode = s.EducationStatusCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Plain contract list that includes Period. Unlike GetNewHireContracts, it carries none of
        /// the new-hire Show flags.
        /// </summary>
        public List<ContractModel> GetContracts()
        {
            return _dbContext.Contracts.Select(s => new ContractModel
            {
                ContractCode = s.ContractCode,
                Name = s.Name,
                ArabicName = s.Arabic_Name,
                Probation = s.Probation,
                ProbationDurationByDays = s.ProbationDurationByDays,
                Period = s.Period
            }).ToList();
        }
        public List<ContractModel> GetNewHireContracts(int? projectCode)
        {
            // Projects restrict contracts only when WfNewHireCanViewProject is true. If it is
            // false, a given projectCode is ignored and every contract is returned.
            var available = Convert.ToBoolean(_dbContext.ConfigParameters.FirstOrDefault(p => p.ConfigKey == "WfNewHireCanViewProject").ConfigValue);
            // This list stays empty unless projects restrict contracts. A restricted project with
            // no linked ProjectContracts rows therefore gets an empty result below, not every
            // contract.
            List<byte> contractCodeLst = new List<byte>();
            if(available && projectCode != null)
            {
                contractCodeLst = _dbContext.ProjectContracts.Where(x => x.ProjectCode == projectCode).Select(x => x.ContractCode).ToList();

            }
            // Carries the four new-hire Show flags for each contract but, unlike GetContracts, not
            // Period.
            return _dbContext.Contracts.WhereIf(available && projectCode != null, x => contractCodeLst.Contains(x.ContractCode)).Select(s => new ContractModel
            {
                ContractCode = s.ContractCode,
                Name = s.Name,
                ArabicName = s.Arabic_Name,
                Probation = s.Probation,
                ProbationDurationByDays = s.ProbationDurationByDays,
                ShowHomeInstitutionInNewHire = s.ShowHomeInstitutionInNewHire,
                ShowDeanNameInNewHire = s.ShowDeanNameInNewHire,
                ShowNumberOfMandateDayInNewHire = s.ShowNumberOfMandateDayInNewHire,
                ShowFacultyInNewHire= s.ShowFacultyInNewHire
            }).ToList();
        }

        public List<BankModel> GetBanks()
        {
            return _dbContext.Banks.Select(s => new BankModel
            {
                BankCode = s.BankCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<MaritalStatusModel> GetMaritalStatus()
        {
            return _dbContext.MaritalStatus.Select(s => new MaritalStatusModel
            {
                MaritalCode = s.MaritalCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<MilitaryModel> GetMilitary()
        {
            return _dbContext.Militaries.Select(s => new MilitaryModel
            {
                MilitaryCode = s.MilitaryCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<NationalityModel> GetNationality()
        {
            return _dbContext.Nationalities.Select(s => new NationalityModel
            {
                NationalityCode = s.NationalityCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<NationalityModel> GetNationalityWithCodes()
        {
            return _dbContext.Nationalities.Select(s => new NationalityModel
            {
                NationalityCode = s.NationalityCode,
                Name = s.NationalityCode + "-" + s.Name,
                Arabic_Name = s.NationalityCode + "-" + s.Arabic_Name

            }).ToList();
        }

        /// <summary>
        /// Besides the two descriptions, each field carries its Area, Controller and Action values
        /// and its data type, copied as stored.
        /// </summary>
        public List<FieldsDataSourceModel> GetFieldsDataSource()
        {
            return _dbContext.FieldsDataSources.Select(s => new FieldsDataSourceModel
            {
                FieldName = s.FieldName,
                DescriptionEn = s.DescriptionEn,
                DescriptionAr = s.DescriptionAr,
                Action = s.Action,
                Area = s.Area,
                Controller = s.Controller,
                FieldDataType = s.FieldDataType

            }).ToList();
        }
        public List<LookUpModel> GetReligion()
        {
            return _dbContext.Religion.Select(s => new LookUpModel
            {
                LookUpCode = s.ReligionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<GradeModel> GetGrades()
        {
            return _dbContext.Grades.Select(s => new GradeModel
            {
                GradeCode = s.GradeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public GeneralTypeModel GetGeneralTypeById(byte generalTypeCode)
        {
            return _dbContext.GeneralTypes.Where(x => x.GeneralTypeCode == generalTypeCode).Select(s => new GeneralTypeModel
            {
                GeneralTypeCode = s.GeneralTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).FirstOrDefault();
        }

        public List<GeneralTypeModel> GetGeneralTypes()
        {
            return _dbContext.GeneralTypes.Select(s => new GeneralTypeModel
            {
                GeneralTypeCode = s.GeneralTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<HRStatusModel> GetHRStatuses()
        {
            return _dbContext.HRStatus.Select(s => new HRStatusModel
            {
                HRStatusCode = s.HRStatusCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<CurrencyModel> GetCurriences()
        {
            return _dbContext.Currencies.Select(s => new CurrencyModel
            {
                CurrencyCode = s.CurrencyCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<VacationCalculationWayModel> GetVacationCalculationWays()
        {
            return _dbContext.VacationCalculationWays.Select(s => new VacationCalculationWayModel
            {
                VacationCalcCode = s.VacationCalcCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Returns every IDTypes row with no filter by kind.
        /// </summary>
        public List<IDTypesCodeModel> GetPassportIdType()
        {
            return _dbContext.IDTypes.Select(s => new IDTypesCodeModel
            {
                IDTypeCode = s.IDTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// A null basic returns every band. True or false returns only the bands whose Basic flag
        /// matches.
        /// </summary>
        public List<BasisModel> GetSalaryBasis(bool? basic)
        {
            return _dbContext.Basis.Where(p => basic == null || p.Basic == basic).Select(s => new BasisModel
            {
                BandCode = s.BandCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                Insurable = s.Insurable,
                Basic = s.Basic,
                Mandatory = s.Mandatory,
                Mandatory_E = s.Mandatory_E,
                OutofTotal = s.OutofTotal
            }).ToList();
        }

        public List<CurrencyRateModel> GetCurriencesRates()
        {
            // Produces one row per currency. Within each group the rate with the latest PYear
            // wins, and within that year the latest Period wins, so a later PYear beats any Period
            // of an earlier year.
            return _dbContext.CurrenciesRates.GroupBy(p => p.CurrencyCode).Select(s => new CurrencyRateModel
            {
                CurrencyCode = s.Key,
                Rate = s.OrderByDescending(r => r.PYear).ThenByDescending(r => r.Period).FirstOrDefault().Rate
            }).ToList();
        }

        public double GetCurriencyRate(int currienceCode, DateTime date)
        {
            // Among rates dated on or before the date, the latest one is taken. When none is
            // found the default 0 becomes 1, so amounts pass through
            // unconverted.
            double rate = _dbContext.ExchangeRates.Where(p => p.CurrencyCode == currienceCode && p.RateDate <= date).OrderByDescending(p => p.RateDate).Select(p => p.Rate).FirstOrDefault();
            // A stored rate of 0 cannot be told apart from a missing rate here, so it also comes
            // back as 1.
            if (rate != 0) return rate;
            return 1;
        }

        public List<InsuranceTypeModel> GetInsuranceTypes()
        {
            return _dbContext.InsuranceTypes.Select(s => new InsuranceTypeModel
            {
                InsuranceCode = s.InsuranceCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                BC = s.BC,
                BE = s.BE,
                BMAX = s.BMAX,
                MinimumBasic = s.MinimumBasic,
                VC = s.VC,
                VE = s.VE,
                VMAX = s.VMAX,
                MinimumTotalInsurance = s.MinimumTotalInsurance
            }).ToList();
        }

        public List<InsurerModel> GetInsurers()
        {
            return _dbContext.Insurer.Select(s => new InsurerModel
            {
                InsurerCode = s.InsurerCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Same rows as GetInsurers, with the code prefixed to each name. For example, insurer 4
        /// shows as 4-Name.
        /// </summary>
        public List<InsurerModel> GetInsuranceWithCodes()
        {
            return _dbContext.Insurer.Select(s => new InsurerModel
            {
                InsurerCode = s.InsurerCode,
                Name = s.InsurerCode + "-" + s.Name,
                Arabic_Name = s.InsurerCode + "-" + s.Arabic_Name
            }).ToList();
        }

        public List<ResignationReasonModel> GetResignationReasons()
        {
            return _dbContext.ResignationReasons.Select(s => new ResignationReasonModel
            {
                ResignationCode = s.ResignationCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// Returns the first promotion reason flagged IsPromotionReasons, or null when none is
        /// flagged.
        /// </summary>
        public PromotionReasonModel GetPromotionResonForApparisal()
        {
            return _dbContext.PromotionReasons.Where(x => x.IsPromotionReasons == true).Select(s => new PromotionReasonModel
            {
                PromotionReasonCode = s.PromotionReasonCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).FirstOrDefault();
        }

        public List<PromotionReasonModel> GetPromotionResons()
        {
            // Returns only the reasons whose flag is false, so the reason returned by
            // GetPromotionResonForApparisal never appears in this list.
            return _dbContext.PromotionReasons.Where(x => x.IsPromotionReasons == false).Select(s => new PromotionReasonModel
            {
                PromotionReasonCode = s.PromotionReasonCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<SetUpTypeModel> GetSetUpType()
        {
            return _dbContext.WF_SetUpType.Select(s => new SetUpTypeModel
            {
                SetUpTypeID = s.SetUpTypeID,
                TypeEn = s.TypeEn,
                TypeAr = s.TypeAr
            }).ToList();
        }

        public List<LookUpModel> GetTrainingCourses()
        {
            return _dbContext.Courses.Select(s => new LookUpModel
            {
                LookUpCode = s.CourseCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();

        }

        public List<MappingResourcesModel> GetAllMappingResources()
        {
            return _dbContext.MappingResources.Select(s => new MappingResourcesModel
            {
                MappingResourceCode = s.MappingResourceCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                TableCode = s.TableCode
            }).ToList();
        }
          /// <summary>
        /// To get all level of cost center from the table ChartOfCostCenter
        /// DONE IN DAPPER
        /// </summary>
        /// <returns></returns>
        public List<ChartOfCostCenterModel> GetChartOfCostCenters()
        {
            List< ChartOfCostCenterModel>  list = new List<ChartOfCostCenterModel>();
            // Each Dapper method opens its own connection inside a using block, so the connection
            // is closed as soon as the rows are read, independently of the Entity Framework
            // context.
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                // Aliasing CostCenterId as CostCenterCode lets Dapper map that column onto the
                // model property of the same name.
                query.AppendLine("select CostCenterId AS CostCenterCode, Name, Arabic_Name , MyFather ,CostCenterLevel");
                query.AppendLine("From ChartOfCostCenters ");
                list = connection.Query<ChartOfCostCenterModel>(query.ToString()).ToList();
            }
            return list;
        }
        /// <summary>
        /// To get cost centers by Id
        /// </summary>
        /// <param name="costCenterId"></param>
        /// <returns></returns>
        public ChartOfCostCenterModel GetChartOfCostCentersByID(int costCenterId)
        {
            ChartOfCostCenterModel model = new ChartOfCostCenterModel();
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("select CostCenterId AS CostCenterCode, Name, Arabic_Name , MyFather ,CostCenterLevel");
                query.AppendLine("From ChartOfCostCenters where CostCenterId=@CostCenterId");
                // The id is sent as a string parameter. When no row matches, FirstOrDefault
                // replaces the empty model created above with null.
                model = connection.Query<ChartOfCostCenterModel>(query.ToString(), new { CostCenterId = costCenterId.ToString() }).FirstOrDefault();
          
            }
            return model;
        }
        /// <summary>
        /// To get cost centers for level 1 · Company
        /// </summary>
        /// <returns></returns>
        public List<ChartOfCostCenterModel> GetChartOfParentCostCenters()
        {
            List<ChartOfCostCenterModel> list = new List<ChartOfCostCenterModel>();
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("select CostCenterId AS CostCenterCode, Name, Arabic_Name , MyFather ,CostCenterLevel");
                // Top-level cost centers are the rows whose MyFather is an empty string rather
                // than a parent id.
                query.AppendLine("From ChartOfCostCenters where MyFather='' ");
                list = connection.Query<ChartOfCostCenterModel>(query.ToString()).ToList();
            }
            return list;
        }
        /// <summary>
        /// to get children's cost centers by parent 
        /// </summary>
        /// <param name="myFather"></param>
        /// <returns></returns>
        public List<ChartOfCostCenterModel> GetChartOfCostCenterByParent(int myFather)
        {
            List<ChartOfCostCenterModel> list = new List<ChartOfCostCenterModel>();
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("select CostCenterId AS CostCenterCode, Name, Arabic_Name , MyFather ,CostCenterLevel");
                query.AppendLine("From ChartOfCostCenters where MyFather=@MyFather ");
                // Children are rows whose MyFather equals the parent id, which is sent as a string
                // to match how that column is compared to '' above.
                list = connection.Query<ChartOfCostCenterModel>(query.ToString(), new { MyFather = myFather.ToString() }).ToList();
            }
            return list;
        }

        /// <summary>
        /// Builds a list of hired foreign applicants for the given user, limited to the recruit
        /// jobs and branches that user may see. Applicants already tied to certain new-hire
        /// requests are left out. Each entry is labeled with name, position and serial number.
        /// </summary>
        public List<ForeignerUserModel> GetIsHiredForeignerUser(int userCode)
        {
            var generalTypeCodeList = new List<int>();
            // A user with general types assigned is restricted to the recruit jobs of those types.
            // A user with none assigned is not restricted by job at all.
            var userGeneralType = _dbContext.SecUserGeneralTypes.Any(x => x.SecurityUserCode == userCode);
            if (userGeneralType)
            {
                using (IDbConnection connection = new SqlConnection(ConnectionString))
                {
                    StringBuilder query = new StringBuilder();
                    query.AppendLine("select RecruitJobCode");
                    query.AppendLine("From Rec_RecruitJob where GeneralTypeCode in (select GeneralTypeCode from SecUserGeneralType where SecurityUserCode=@SecurityUserCode) ");
                    // Despite its name, this list holds RecruitJobCode values, not general type
                    // codes.
                    generalTypeCodeList = connection.Query<int>(query.ToString(), new { SecurityUserCode = userCode }).ToList();
                    // A restricted user whose general types match no recruit job gets an empty
                    // result right away instead of falling through unrestricted.
                    if (generalTypeCodeList.Count == 0)
                    {
                        return new List<ForeignerUserModel>();
                    }
                }
            }

            // When Rec_WorkByCentralRecruitment is true, the query below gains a branch column,
            // two branch joins, a branch filter and an extra GROUP BY column. All four pieces must
            // stay in step.
            var restrictBranch = Convert.ToBoolean(_dbContext.ConfigParameters.FirstOrDefault(p => p.ConfigKey == "Rec_WorkByCentralRecruitment").ConfigValue);

            List<JobPositionForeigneruserModel> jobPositionForeignerusers = new List<JobPositionForeigneruserModel>();
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                var parameters = new DynamicParameters();
                // Produces one row per foreigner, position and recruit job, plus branch when
                // restricted, carrying the highest SerialNumber. The same foreigner can appear
                // several times, once per such combination.
                query.AppendLine("select Rec_ApplyForJob.ForeignerUserCode,PositionCode,Max(SerialNumber) as SerialNumber");
                if (restrictBranch)
                {
                    query.AppendLine(",Rec_HirinigDetails.BranchId as BranchId ");
                }
                query.AppendLine("From Rec_ApplyForJob ");
                query.AppendLine(" inner join Rec_RecruitJob on Rec_ApplyForJob.RecruitJobCode = Rec_RecruitJob.RecruitJobCode ");
                // The inner join on Rec_JobOffer keeps only jobs that have at least one offer row.
                query.AppendLine(" inner join Rec_JobOffer on Rec_RecruitJob.RecruitJobCode = Rec_JobOffer.RecruitJobCode  ");
                if (restrictBranch)
                {
                    query.AppendLine(" INNER JOIN Rec_RecruitJobBranchs ON Rec_RecruitJob.RecruitJobCode = Rec_RecruitJobBranchs.RecruitJobCode ");
                    query.AppendLine(" INNER JOIN Rec_HirinigDetails ON Rec_ApplyForJob.ApplyForJobCode = Rec_HirinigDetails.ApplyForJobCode ");
                }
                query.AppendLine(" where IsHired = 1 ");
                if (restrictBranch)
                {
                    // The user's non-consolidated branches become one comma-separated parameter:
                    // branches 3 and 7 become "3,7", which dbo.f_split turns back into rows for
                    // the IN test.
                    var branchsCode = connection.Query<int>("select BranchCode from SecurityUserBranch where IsConsolidated=0 and securityUserCode=@SecurityUserCode", new { SecurityUserCode = userCode }).ToList();
                    var branchsCodeStr = string.Join(",", branchsCode);
                    parameters.Add("BranchCodes", branchsCodeStr);
                    query.AppendLine(" AND Rec_RecruitJobBranchs.BranchId IN (SELECT val FROM dbo.f_split(@BranchCodes, ',')) ");
                }
                // Leaves out foreigners who already have a new-hire request whose
                // DepartmentApproval is anything other than 1. The IS NOT NULL guard stops a null
                // code from making NOT IN reject every row.
                query.AppendLine("  and Rec_ApplyForJob.ForeignerUserCode not in (select ForeignerUserCode from WF_NewHireRequest where DepartmentApproval != 1 and ForeignerUserCode IS NOT NULL) ");
                if (generalTypeCodeList.Count > 0)
                {
                    var generalCodeStr = string.Join(",", generalTypeCodeList);
                    parameters.Add("RecruitJobCodes", generalCodeStr);
                    // Uses the same comma-split technique to limit rows to the recruit jobs found
                    // for the user's general types.
                    query.AppendLine("and Rec_RecruitJob.RecruitJobCode IN(SELECT val FROM dbo.f_split(@RecruitJobCodes, ','))");
                }
                query.AppendLine(" GROUP BY Rec_ApplyForJob.ForeignerUserCode,PositionCode, Rec_RecruitJob.RecruitJobCode ");
                if (restrictBranch)
                {
                    // When the branch column is selected it must also be grouped, or SQL Server
                    // rejects the query.
                    query.AppendLine(", Rec_HirinigDetails.BranchId");
                }

                jobPositionForeignerusers = connection.Query<JobPositionForeigneruserModel>(query.ToString(), parameters).ToList();
            }
            var foreignerUserModels = new List<ForeignerUserModel>();
            var jobPosition = jobPositionForeignerusers.Select(p => p.PositionCode).ToList();
            // positions and foreigners are still unexecuted queries at this point, so each
            // FirstOrDefault in the loop sends its own database query.
            var positions = _dbContext.Positions.Where(p => jobPosition.Contains(p.PositionCode));
            var users = jobPositionForeignerusers.Select(p => p.ForeignerUserCode).ToList();
            var foreigners = _dbContext.ForeignerUsers.Where(w => users.Contains(w.ForeignerUserCode));
            foreach (JobPositionForeigneruserModel item in jobPositionForeignerusers)
            {

                ForeignerUserModel m = new ForeignerUserModel();
                Positions position = positions.FirstOrDefault(p => p.PositionCode == item.PositionCode);
                ForeignerUser user = foreigners.FirstOrDefault(p => p.ForeignerUserCode == item.ForeignerUserCode);
                m.ForeignerUserCode = item.ForeignerUserCode;
                // The label joins foreigner name, position name and serial number with " - ", for
                // example "Name - Position - 4", in both Arabic and English.
                m.Arabic_Name = user.Arabic_Name + " - " + position.Arabic_Name + " - " + item.SerialNumber;
                m.Name = user.Name + " - " + position.Name + " - " + item.SerialNumber;
                // BranchId is only filled from the query when branch restriction is on, because
                // only then is the column selected.
                m.BranchId = item.BranchId;
                foreignerUserModels.Add(m);
            }

            return foreignerUserModels;
        }

        /// <summary>
        /// Reads every Cities column through the connection string from
        /// CommonFunctions.GetConnectionStringByConfig, not the repository's own. Any exception,
        /// such as a failed connection, yields an empty list instead of propagating.
        /// </summary>
        public List<CitiesModel> GetCities()
        {
         
            List<CitiesModel> list;

            try
            {
                using (IDbConnection connection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder query = new StringBuilder();
                    // SELECT * relies on Dapper matching column names to CitiesModel properties.
                    // Columns without a matching property are ignored.
                    query.AppendLine("SELECT * ");
                    query.AppendLine("FROM Cities ");
                    list = connection.Query<CitiesModel>(query.ToString()).ToList();
                }
            }

            catch
            {
                list = new List<CitiesModel>();
            }

            return list;
        }

    
    
        /// <summary>
        /// To the Dapper connection to Payroll to get the types of permissions 
        /// </summary>
        /// <returns></returns>
        public List<TimePermissionsTypeModel> GetPermissionTypesFromPayroll()
        {
         
            List<TimePermissionsTypeModel> list;

            try
            {
                using (IDbConnection connection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder query = new StringBuilder();
                    query.AppendLine("SELECT");
                    query.AppendLine("TimePermissionCode, Name,Arabic_Name,VacationAffectionCode");
                    query.AppendLine("FROM TimePermissionsTypes ");
                    list = connection.Query<TimePermissionsTypeModel>(query.ToString()).ToList();
                    
                }
            }

            catch
            {
                list = new List<TimePermissionsTypeModel>();
            }

            return list;
        }
        public List<Models.Base.LookupModel> GetQualifications()
        {

            List<Models.Base.LookupModel> list;

            try
            {
                using (IDbConnection connection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder query = new StringBuilder();
                    query.AppendLine("SELECT");
                    // The aliases map each table's code and name columns onto LookupModel's
                    // LookupCode, LookupName and LookupNameAr. GetLanguages relies on the same
                    // mapping.
                    query.AppendLine("QualificationCode as LookupCode,Name as LookupName,Arabic_Name as LookupNameAr");
                    query.AppendLine(" from Qualifications");
                    list = connection.Query<Models.Base.LookupModel>(query.ToString()).ToList();

                }
            }

            catch
            {
                list = new List<Models.Base.LookupModel>();
            }

            return list;
        }
        /// <summary>
        /// Same as GetQualifications but for the Languages table, with the same empty-list result
        /// on any exception.
        /// </summary>
        public List<Models.Base.LookupModel> GetLanguages()
        {

            List<Models.Base.LookupModel> list;

            try
            {
                using (IDbConnection connection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder query = new StringBuilder();
                    query.AppendLine("SELECT");
                    query.AppendLine("LanguageCode as LookupCode,Name as LookupName,Arabic_Name as LookupNameAr");
                    query.AppendLine(" from Languages");
                    list = connection.Query<Models.Base.LookupModel>(query.ToString()).ToList();

                }
            }

            catch
            {
                list = new List<Models.Base.LookupModel>();
            }

            return list;
        }
        /// <summary>
        /// To the Dapper connection to ClientDB to get the Accounts Chart Not ParentId
        /// </summary>
        /// <returns></returns>
        public List<AccountsChartModel> GetAccountsChartNotParentId(string connectionString)
        {
            List<AccountsChartModel> list = new List<AccountsChartModel>();
            using (IDbConnection connection = new SqlConnection(connectionString))
            {
                // ParentId IS NOT NULL in the subquery matters: a single null in a NOT IN list
                // makes the test unknown for every row, and the query would return nothing.
                string query = "SELECT AccountsChartCode,Name,Arabic_Name FROM Acc.AccountsChart WHERE  IsVisible=1 and AccountsChartCode NOT IN (SELECT ParentId FROM Acc.AccountsChart WHERE ParentId IS NOT NULL and IsVisible=1);";
                list = connection.Query<AccountsChartModel>(query.ToString()).ToList();
            }
            return list;
        }

    }
}
