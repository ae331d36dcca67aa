/*
 * Manages email templates, their types and the templates assigned per level, all through one
 * Entity Framework context, and writes notification log rows through Dapper on a separate
 * SqlConnection. Several list readers keep only types whose module has IsLicensed set. Most
 * queries build the model inside the query itself, while GetById maps the entity with AutoMapper.
 * Writers put the SaveChanges count, or a status code, in the inherited OperationResult, and the
 * caller reads it after the call. Template lookups fall back from a level-specific template, or a
 * narrower match, to the type's default template.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Models.Base;
using BLL.Base;
using Models.Common;
using AutoMapper;
using DAL.Common;
using System.Runtime.Caching;
using Models.WorkFlow;

namespace BLL.Common
{
    /// <summary>
    /// Keeps one context for its whole life, so entities loaded by one call stay tracked for later
    /// calls on the same instance. Dispose the repository to release the context.
    /// </summary>
    public class EmailTemplateRepository : BaseRepository, IRepository<EmailTemplateModel, int>, IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call so the context isn't released a second time.
        /// </summary>
        private bool disposed;

        private readonly CommonEntities dbContext;
        public EmailTemplateRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // Created here and owned by this instance. Only Dispose(true) releases it.
            dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// Standard dispose pattern: the managed context is released only when disposing is true,
        /// and the flag blocks any later release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Returns templates whose type belongs to a licensed module. Only the listed columns are
        /// read. EmailTemplateTypeName takes one of the type's two name columns, chosen by
        /// LanguageId.
        /// </summary>
        public List<EmailTemplateModel> GetAll()
        {
            return dbContext.EmailTemplates.Where(p=> p.EmailTemplateType.AppModule.IsLicensed).Select(p => new EmailTemplateModel()
            {
                EmailTemplateCode = p.EmailTemplateCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                EmailTemplateTypeName = LanguageId == Languages.English ? p.EmailTemplateType.Arabic_Name : p.EmailTemplateType.Name,
                Subject = p.Subject,
                Body = p.Body,
                IsDefault = p.IsDefault,
                SubjectAppendCode = p.SubjectAppendCode
            }).ToList();
        }

        /// <summary>
        /// The module code is always compared. The template type and request type filters are
        /// optional: a null value drops that condition. For example, srchRequestTypeCode = null
        /// keeps templates of every request type within the module.
        /// </summary>
        public List<EmailTemplateModel> GetAll(int? srchAppModuleCode, int? srchEmailTemplateTypeCode, int? srchRequestTypeCode)
        {
            return dbContext.EmailTemplates.Include(p=> p.EmailTemplateType)
                .Where(p => p.EmailTemplateType.AppModule.IsLicensed)
                .Where(p=> p.EmailTemplateType.AppModuleCode == srchAppModuleCode)
                .Where(p=> !srchEmailTemplateTypeCode.HasValue || p.EmailTemplateTypeCode == srchEmailTemplateTypeCode)
                .Where(p => !srchRequestTypeCode.HasValue || p.EmailTemplateType.RequestTypeCode == srchRequestTypeCode)
                .Select(p => new EmailTemplateModel()
            {
                EmailTemplateCode = p.EmailTemplateCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                EmailTemplateTypeName = LanguageId == Languages.English ? p.EmailTemplateType.Arabic_Name : p.EmailTemplateType.Name,
                Subject = p.Subject,
                Body = p.Body,
                IsDefault = p.IsDefault,
                SubjectAppendCode = p.SubjectAppendCode,
                RequestTypeCode =p.EmailTemplateType.RequestTypeCode
            }).ToList();
        }

        /// <summary>
        /// Single throws when no template has this code, so callers must pass an existing id. The
        /// type row is loaded with the template for the mapping.
        /// </summary>
        public EmailTemplateModel GetById(int id)
        {
            var model = dbContext.EmailTemplates.Include(x => x.EmailTemplateType).Single(p => p.EmailTemplateCode == id);
            return Mapper.Map<EmailTemplate, EmailTemplateModel>(model);
        }

        /// <summary>
        /// The code is read from the entity after SaveChanges, so a store-generated key is already
        /// filled in. OperationResult gets the count of rows written.
        /// </summary>
        public int Add(EmailTemplateModel model)
        {
            var dalModel = Mapper.Map<EmailTemplateModel, EmailTemplate>(model);
            dbContext.EmailTemplates.Add(dalModel);
            OperationResult = dbContext.SaveChanges();
            return dalModel.EmailTemplateCode;
        }

        public void Edit(EmailTemplateModel model)
        {
            // Throws if the code isn't found. SetValues copies each model property whose name
            // matches an entity property onto the tracked entity, and only values that differ are
            // marked modified.
            var entity = dbContext.EmailTemplates.Single(p => p.EmailTemplateCode == model.EmailTemplateCode);
            dbContext.Entry(entity).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // A zero count means no property differed, and it is reported as NoDataChanged instead
            // of 0.
            if (OperationResult == 0)
                OperationResult = (int)OperationStatus.NoDataChanged;
        }

        public void Delete(int id)
        {
            var model = dbContext.EmailTemplates.Single(p => p.EmailTemplateCode == id);
            // A default template is never deleted. The method reports -1 and removes nothing.
            if (model.IsDefault)
            {
                 OperationResult = -1;
                return;
            }

            // A template still assigned to any level is kept, and -2 is reported. The collection
            // is counted by a database query, without loading its rows.
            if (dbContext.Entry(model).Collection(b => b.EmailTemplateLevels).Query().Count() > 0)
            {
                OperationResult = -2;
                return ;
            }
            dbContext.EmailTemplates.Remove(model);
            OperationResult = dbContext.SaveChanges();
        }

        public List<EmailTemplateTypeModel> GetEmailTemplateTypesByModule(int appModuleCode)
        {
           // Types of one module, kept only if that module is licensed.
           return dbContext.EmailTemplateTypes.Where(p => p.AppModuleCode == appModuleCode && p.AppModule.IsLicensed).Select(s => new EmailTemplateTypeModel()
            {
                EmailTemplateTypeCode = s.EmailTemplateTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                AppModuleCode = s.AppModuleCode
            }).ToList(); ;
        }

        public List<EmailTemplateModel> GetEmailTemplateAfterTrack(int requestTypeCode)
        {
            // Takes two round trips. The first collects the type codes for the request type, and
            // the second fetches templates whose type is in that list. An unknown request type
            // gives an empty list, so no templates come back.
            List<int> emailTemplateTypeCodes = dbContext.EmailTemplateTypes.Where(x => x.RequestTypeCode == requestTypeCode).Select(x => x.EmailTemplateTypeCode).ToList();
            return dbContext.EmailTemplates.Where(p => emailTemplateTypeCodes.Contains(p.EmailTemplateTypeCode)).Select(s => new EmailTemplateModel()
            {
                EmailTemplateCode = s.EmailTemplateCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList(); ;
        }

        public List<EmailTemplateModel> GetEmailTemplateGeneralType(int requestTypeCode)
        {
            // Only request type 11 maps to a type code (500). Any other value leaves 0, so the
            // query returns templates with type code 0, if there are any.
            int emailTemplateTypeCode = 0;
            if (requestTypeCode == 11)
            {
                emailTemplateTypeCode = 500;
            }

            return dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == emailTemplateTypeCode).Select(s => new EmailTemplateModel()
            {
                EmailTemplateCode = s.EmailTemplateCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList(); ;
        }

        public List<EmailTemplateTypeModel> GetEmailTemplateTypes(int? appModuleCode,int currentUser, int? requestTypeCode = null)
        {
            // First filters types by the optional module and request type and keeps licensed
            // modules only. Then it removes whole modules for which the user lacks the gating
            // privilege.
            List<EmailTemplateTypeModel> ss = dbContext.EmailTemplateTypes.Where(p => (!appModuleCode.HasValue || p.AppModuleCode == appModuleCode) && p.AppModule.IsLicensed).Where(p => !requestTypeCode.HasValue || p.RequestTypeCode == requestTypeCode).Select(s => new EmailTemplateTypeModel()
            {
                EmailTemplateTypeCode = s.EmailTemplateTypeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                AppModuleCode = s.AppModuleCode
            }).ToList();

            // The privilege checker is built with a fixed English language, whatever this
            // repository's LanguageId is.
            var fn = new SecurityRepository(ConnectionString, Languages.English);
            // Each privilege from 1094 to 1100 gates one module. For example, a user holding only
            // 1096 keeps Payroll types, plus types of any module these seven checks don't cover.
            if (!fn.CheckPrivilege(currentUser, 1094))
            {
                // Every type of this module is removed per check; nothing is removed when the
                // list holds none.
                ss.RemoveAll(w => w.AppModuleCode == (int)AppModules.VacationsAndMissions);
            }
            
            if (!fn.CheckPrivilege(currentUser, 1095))
            {
                ss.RemoveAll(w => w.AppModuleCode == (int)AppModules.JobsAndOrganization);
            }
            if (!fn.CheckPrivilege(currentUser, 1096))
            {
                ss.RemoveAll(w => w.AppModuleCode == (int)AppModules.Payroll);
            }
            if (!fn.CheckPrivilege(currentUser, 1097))
            {
                ss.RemoveAll(w => w.AppModuleCode == (int)AppModules.Recruitment);
            }
            if (!fn.CheckPrivilege(currentUser, 1098))
            {
                ss.RemoveAll(w => w.AppModuleCode == (int)AppModules.ComplaintsAndSuggestion);
            }
            if (!fn.CheckPrivilege(currentUser, 1099))
            {
                ss.RemoveAll(w => w.AppModuleCode == (int)AppModules.SelfService);
            }
            if (!fn.CheckPrivilege(currentUser, 1100))
            {
                ss.RemoveAll(w => w.AppModuleCode == (int)AppModules.MedicalInsurance);
            }
            return ss;

        }

        public List<EmailTemplateModel> GetEmailTemplateByType(int? emailTemplateTypeCode)
        {
            // A null type code drops the filter and returns every template. No licensing filter
            // applies here.
            return dbContext.EmailTemplates.Where(p => (!emailTemplateTypeCode.HasValue || p.EmailTemplateTypeCode == emailTemplateTypeCode)).Select(s => new EmailTemplateModel()
            {
                EmailTemplateCode = s.EmailTemplateCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                JobTypeCode = s.JobTypeCode
            }).ToList(); ;
        }
        public List<EmailTemplateModel> GetEmailTemplateJobType(int emailTemplateTypeCode, int jobTypeCode)
        {
            // Both codes must match exactly. A template with no JobTypeCode never matches.
            return dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == emailTemplateTypeCode)
                .Where(p => p.JobTypeCode == jobTypeCode).Select(s => new EmailTemplateModel()
            {
                EmailTemplateCode = s.EmailTemplateCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                JobTypeCode = s.JobTypeCode
            }).ToList(); ;
        }

        public EmailTemplateModel GetEmailTemplateByJobType(int templateTypeCode, byte? generalTypeCode, int? jobTypeCode)
        {
            // A null generalTypeCode or jobTypeCode drops that filter. SingleOrDefault throws when
            // more than one template matches. For example, if both are null and the type has two
            // templates, the call throws instead of falling back.
            var model = dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode)
                .Where(p => generalTypeCode == null || p.GeneralTypeCode == generalTypeCode)
                .Where(p => jobTypeCode == null || p.JobTypeCode == jobTypeCode)
                .Select(p => new EmailTemplateModel()
               {
                   Subject = p.Subject,
                   Body = p.Body,
                   SubjectAppendCode = p.SubjectAppendCode,
                   EmailTemplateTypeCode = p.EmailTemplateTypeCode
               }).SingleOrDefault();
            // Falls back to the type's default template when nothing matched. The result is null
            // if there is no default, and the call throws if there are several.
            if (model != null)
                return model;
            else
                //Get Default
                return dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode && p.IsDefault).Select(p => new EmailTemplateModel()
                {
                    Subject = p.Subject,
                    Body = p.Body,
                    SubjectAppendCode = p.SubjectAppendCode,
                    EmailTemplateTypeCode = p.EmailTemplateTypeCode
                }).SingleOrDefault();
        }
        /// <summary>
        /// Tries three sources in order and returns the first hit: the template assigned to
        /// levelCode for this type, then a template of the type with generalTypeCode, then the
        /// type's default. FirstOrDefault accepts several matches and takes one without any
        /// ordering.
        /// </summary>
        public EmailTemplateModel GetEmailTemplate(int templateTypeCode, byte? levelCode = null, byte? generalTypeCode = null)
        {
            EmailTemplateModel model = null;
            if (levelCode.HasValue)
            {
                model = dbContext.EmailTemplateLevels.Where(p => p.LevelCode == levelCode && p.EmailTemplateTypeCode == templateTypeCode).Select(p => new EmailTemplateModel()
                {
                    Subject = p.EmailTemplate.Subject,
                    Body = p.EmailTemplate.Body,
                    MessageTemplate = p.EmailTemplate.MessageTemplate,
                    SubjectAppendCode = p.EmailTemplate.SubjectAppendCode,
                    EmailTemplateTypeCode = p.EmailTemplate.EmailTemplateTypeCode
                }).FirstOrDefault();
            }
            // Reached when levelCode was null or the level had no assignment for this type.
            if (model == null)
            {
                if (generalTypeCode.HasValue) {
                    var  gmodel = dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode)
                 .Where(p => p.GeneralTypeCode == generalTypeCode)
                 .Select(p => new EmailTemplateModel()
                 {
                     Subject = p.Subject,
                     Body = p.Body,
                     SubjectAppendCode = p.SubjectAppendCode,
                     EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                     MessageTemplate=p.MessageTemplate
                 }).FirstOrDefault();
                    // A general-type match returns at once and skips the default lookup.
                    if (gmodel != null)
                        return gmodel;
                }


                // The result can still be null when the type has no default template.
                model = dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode && p.IsDefault).Select(p => new EmailTemplateModel()
                {
                    Subject = p.Subject,
                    Body = p.Body,
                    SubjectAppendCode = p.SubjectAppendCode,
                    MessageTemplate = p.MessageTemplate,
                    EmailTemplateTypeCode = p.EmailTemplateTypeCode
                }).FirstOrDefault();
            }
            return model;
        }

        public List<EmailTemplateModel> GetEmailTemplatesDropDown()
        {
            // Lists every template, including those of unlicensed modules. Name takes one of the
            // two name columns, chosen by LanguageId.
            return dbContext.EmailTemplates.Select(p => new EmailTemplateModel()
            {
                EmailTemplateCode = p.EmailTemplateCode,
                MessageTemplate = p.MessageTemplate,
                Name = LanguageId == Languages.Arabic ? p.Name : p.Arabic_Name,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode
            }).ToList();
        }

        public List<EmailTemplateLevelModel> GetEmailTemplatesByLevel(byte levelCode, int appModuleCode)
        {
            // The module is matched through the assignment's type, not through the template.
            return dbContext.EmailTemplateLevels.Where(p => p.LevelCode == levelCode && p.EmailTemplateType.AppModuleCode == appModuleCode).Select(p => new EmailTemplateLevelModel
            {
                EmailTemplateLevelCode = p.EmailTemplateLevelCode,
                EmailTemplateCode = p.EmailTemplateCode,
                LevelCode = p.LevelCode,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode
            }).ToList();
        }

        /// <summary>
        /// The dictionary holds LevelCode plus one entry per template type code, and each value is
        /// a template code or empty. A value with no row adds a row, and a value with an existing
        /// row updates it. An empty value removes an existing row, and an empty value with no row
        /// does nothing. For example, {LevelCode:"2", "7":"15", "8":""} assigns template 15 to type
        /// 7 at level 2 and clears type 8.
        /// </summary>
        public void Save(Dictionary<string, string> model )
        {
            // A missing LevelCode key throws KeyNotFoundException, and text outside 0–255 makes
            // Convert.ToByte throw.
            byte levelCode = Convert.ToByte(model["LevelCode"]);
            var keys = model.Keys.Where(p => p != "LevelCode").ToList();
            // The level's rows are loaded once and searched in memory for each key.
            // SingleOrDefault throws if the level has two rows for one type.
            var entities = dbContext.EmailTemplateLevels.Where(p => p.LevelCode == levelCode).ToList();
            foreach (var key in keys)
            {
                var value = model[key];
                // Every other key must parse as an integer. Otherwise Convert throws before
                // SaveChanges, and nothing is saved.
                int emailTemplateTypeCode = Convert.ToInt32(key);
                var entity = entities.SingleOrDefault(p => p.EmailTemplateTypeCode == emailTemplateTypeCode);
                if (!String.IsNullOrEmpty(value))
                {
                    if (entity == null)
                    {
                        //ADD
                        entity = new EmailTemplateLevel
                        {
                            LevelCode = levelCode,
                            EmailTemplateTypeCode = emailTemplateTypeCode,
                            EmailTemplateCode = Convert.ToInt32(value)
                        };
                        dbContext.EmailTemplateLevels.Add(entity);
                    }
                    else
                    {
                        //Update
                        entity.EmailTemplateCode = Convert.ToInt32(value);
                        // Marks the whole row modified so SaveChanges writes it.
                        dbContext.Entry(entity).State = EntityState.Modified;
                    }
                }
                else if (entity != null)
                {
                    //Delete
                    dbContext.EmailTemplateLevels.Remove(entity);
                }
            }
            // All adds, updates and removals go in this one SaveChanges call. A zero count is
            // reported as NoDataChanged.
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
                OperationResult = (int)OperationStatus.NoDataChanged;
        }
        public List<EmailTemplateLevelModel> GetEmailTemplateLevels(byte levelCode)
        {
            // Same projection as GetEmailTemplatesByLevel, but for every module.
            return dbContext.EmailTemplateLevels.Where(p => p.LevelCode == levelCode).Select(p => new EmailTemplateLevelModel
            {
                EmailTemplateLevelCode = p.EmailTemplateLevelCode,
                EmailTemplateCode = p.EmailTemplateCode,
                LevelCode = p.LevelCode,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode
            }).ToList();
        }

        public string GetEmailTemplateBody(int templateTypeCode, byte? levelCode = null)
        {
            // Returns the level-specific body when there is one. The default template's body is
            // used when levelCode is null, no assignment exists, or the found body is blank.
            String emailBody = String.Empty;
            if (levelCode.HasValue)
            {
                emailBody = dbContext.EmailTemplateLevels.Where(p => p.LevelCode == levelCode && p.EmailTemplateTypeCode == templateTypeCode).Select(p => p.EmailTemplate.Body).SingleOrDefault();
            }
            if (String.IsNullOrWhiteSpace(emailBody))
            {
                // SingleOrDefault throws on several defaults and gives null when there is none, so
                // the result can be null.
                emailBody = dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode && p.IsDefault).Select(p => p.Body).SingleOrDefault();
            }
            return emailBody;
        }

        public string GetEmailTemplateBodyById(int templateCode)
        {
            string emailBody = string.Empty;
            if (string.IsNullOrWhiteSpace(emailBody))
            {
                // Null when no template has this code.
                emailBody = dbContext.EmailTemplates.Where(p => p.EmailTemplateCode == templateCode).Select(p => p.Body).SingleOrDefault();
            }
            return emailBody;
        }

        public void SaveEmailNotificationLog(EmailNotificationLogDto model)
        {
            // Any exception from building or running the insert is caught and dropped, so a failed
            // log write doesn't reach the caller.
            try
            {
                // Stored as 1 only when Status is true. Any other value gives 0.
                var Status = model.Status == true ? 1 : 0;
                StringBuilder sqlQuery = new StringBuilder();
                sqlQuery.AppendLine("insert into EmailNotificationLog");
                sqlQuery.AppendLine("([TransactionCode],[ToUsers] ,[CCUsers] ,[Status] ,[ErrorMessage],[AppModuleCode],[RequestTypeId] ,[CreationDate],[CreatedBy])  values");
                sqlQuery.AppendLine("(@TransactionCode,@ToUsers ,@CCUsers ,@Status,@ErrorMessage,@AppModuleCode,@RequestTypeId ,GETDATE(),@CreatedBy)");
                // Runs on its own SqlConnection, outside the EF context and any changes it has
                // pending. Dapper binds the anonymous object's property names to the @ parameters
                // and opens the connection itself. CreationDate comes from the database server
                // clock through GETDATE().
                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    con.Execute(sqlQuery.ToString(), new
                    {
                        model.TransactionCode,
                        model.ToUsers,
                        model.CCUsers,
                        Status,
                        model.ErrorMessage,
                        model.AppModuleCode,
                        model.RequestTypeId,
                        model.CreatedBy
                    });
                }
            }
            catch (Exception) { 
            }
        }
    }
}
