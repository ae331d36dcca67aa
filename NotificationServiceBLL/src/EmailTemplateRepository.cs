/*
 * Reads and writes email templates and their links to levels through one Entity Framework context
 * that each instance creates and releases on Dispose. Queries project rows straight into models
 * and pick Arabic or English names from the base class's LanguageId. Writes store the SaveChanges
 * row count in OperationResult, with -1 when a delete is refused and 1 for an edit that changed
 * nothing. GetEmailTemplate finds the subject and body for a template type at a level, falling
 * back to the type's own templates when no link exists.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using NotificationServiceDAL;
using NotificationServiceModels;

namespace NotificationServiceBLL
{
    public class EmailTemplateRepository : BaseRepository, IRepository<EmailTemplateModel, int>
    {
        #region Dispose Implementation

        /// <summary>
        /// Set at the end of the first Dispose call, so a later call skips disposing the context
        /// again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Created in the constructor and shared by every method, so entities loaded by one call
        /// stay tracked for later calls until disposal.
        /// </summary>
        private readonly NotificationEntities dbContext = null;
        public EmailTemplateRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new NotificationEntities(connectionString);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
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
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IRepository Members

        public List<EmailTemplateModel> GetAll()
        {
            // The projection is turned into SQL, and the type name follows the language: Arabic
            // gets the type's Arabic_Name, any other language its Name.
            return (dbContext.EmailTemplates.Include(p => p.EmailTemplateType).Select(p => new EmailTemplateModel
                       {
                           EmailTemplateCode = p.EmailTemplateCode, 
                           Name = p.Name, 
                           Arabic_Name = p.Arabic_Name,
                           EmailTemplateTypeCode = p.EmailTemplateTypeCode, 
                           EmailTemplateTypeName =(int)LanguageId == (int)Languages.Arabic ? p.EmailTemplateType.Arabic_Name : p.EmailTemplateType.Name,
                           Subject = p.Subject,
                           Body = p.Body,
                           IsDefault = p.IsDefault
                       })).ToList();
        }

        public EmailTemplateModel GetById(int id)
        {
            // Single throws when no template has this code, so callers get an exception rather
            // than null; unlike GetAll, EmailTemplateTypeName is left unset.
            return dbContext.EmailTemplates.Where(p => p.EmailTemplateCode == id).Select(p => new EmailTemplateModel
                       {
                           EmailTemplateCode = p.EmailTemplateCode,
                           Name = p.Name,
                           Arabic_Name = p.Arabic_Name,
                           EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                           Subject = p.Subject,
                           Body = p.Body,
                           IsDefault = p.IsDefault
                       }).Single();
        }

        public int Add(EmailTemplateModel model)
        {
            // AutoMapper builds the entity from the model; EmailTemplateCode is read from it after
            // SaveChanges, so a key set by the database on insert is what gets returned.
            var emailTemplate = Mapper.Map<EmailTemplateModel, EmailTemplate>(model);

            dbContext.EmailTemplates.Add(emailTemplate);

            OperationResult = dbContext.SaveChanges();

            return emailTemplate.EmailTemplateCode;
        }

        public void Edit(EmailTemplateModel model)
        {
            var emailTemplate = dbContext.EmailTemplates.Single(p => p.EmailTemplateCode == model.EmailTemplateCode);

            // SetValues copies each model property whose name matches a scalar property of the
            // tracked entity, so only values that differ are marked modified.
            dbContext.Entry(emailTemplate).CurrentValues.SetValues(model);

            OperationResult = dbContext.SaveChanges();

            // An edit that matches the stored row saves 0 rows; raising it to 1 makes it report
            // the same as an edit that wrote a row.
            if (OperationResult == 0)
                OperationResult = 1;
        }
        
        public void Delete(int id)
        {
            var emailTemplate = dbContext.EmailTemplates.Single(p => p.EmailTemplateCode == id);

            // A template still linked to any level is not removed: -1 marks the refusal and
            // nothing is saved. The links are counted by a query, so they need not be loaded.
            if (dbContext.Entry(emailTemplate).Collection(b => b.EmailTemplateLevels).Query().Count() > 0)
            {
                OperationResult = -1;
                return;
            }

            dbContext.EmailTemplates.Remove(emailTemplate);

            OperationResult = dbContext.SaveChanges();
        }

        #endregion

        public List<EmailTemplateTypeModel> GetEmailTemplateTypes()
        {
            return dbContext.EmailTemplateTypes.Select(s => new EmailTemplateTypeModel
            {
                EmailTemplateTypeCode = s.EmailTemplateTypeCode,
                Name = (int)LanguageId == (int)Languages.Arabic ? s.Arabic_Name : s.Name
            }).ToList();
        }

        public EmailTemplateModel GetEmailTemplate(int templateTypeCode, byte levelCode)
        {
            // SingleOrDefault throws if the type has more than one template linked to this level;
            // no link gives null and leads to the fallback below.
            var template = dbContext.EmailTemplateLevels.Include(p => p.EmailTemplate)
                .Where(p => p.LevelCode == levelCode && p.EmailTemplate.EmailTemplateTypeCode == templateTypeCode).Select(p => new EmailTemplateModel
                {
                    Subject = p.EmailTemplate.Subject,
                    Body = p.EmailTemplate.Body
                }).SingleOrDefault();

            if (template == null)
            {
                // The fallback prefers the template of the type marked as default. It returns null
                // when the type has none.
                template = dbContext.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode).OrderByDescending(p => p.IsDefault).Select(p => new EmailTemplateModel
                {
                    Subject = p.Subject,
                    Body = p.Body
                }).FirstOrDefault();
            }

            return template;
        }

        public List<EmailTemplateModel> GetEmailTemplatesDropDown()
        {
            return dbContext.EmailTemplates.Select(p => new EmailTemplateModel
            {
                EmailTemplateCode = p.EmailTemplateCode,
                Name = (int)LanguageId ==(int) Languages.English ? p.Name : p.Arabic_Name,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode
            }).ToList();
        }

        public List<EmailTemplateLevelModel> GetEmailTemplatesByLevel(byte levelCode)
        {
            return dbContext.EmailTemplateLevels.Include(p => p.EmailTemplate).Where(p => p.LevelCode == levelCode).Select(p => new EmailTemplateLevelModel
            {
                EmailTemplateLevelCode = p.EmailTemplateLevelCode,
                EmailTemplateCode = p.EmailTemplateCode,
                LevelCode = p.LevelCode,
                EmailTemplateTypeCode = p.EmailTemplate.EmailTemplateTypeCode
            }).ToList();
        }

        public void Save(Dictionary<string, string> model)
        {
            // A missing LevelCode key throws from the indexer, and Convert.ToByte throws for text
            // that is not a whole number from 0 to 255.
            var levelCode = Convert.ToByte(model["LevelCode"]);

            // Every existing link for the level is marked for removal first, so the save replaces
            // the level's set rather than adding to it; nothing is written before SaveChanges.
            foreach (var emailTemplateLevelModel in dbContext.EmailTemplateLevels.Where(p => p.LevelCode == levelCode))
                dbContext.EmailTemplateLevels.Remove(emailTemplateLevelModel);

            // Every non-empty value lands here, including the one under LevelCode. For example,
            // entries LevelCode "3", A "12", B "", C "15" enumerated in that order give
            // ["3","12","15"], and the loop from index 1 adds templates 12 and 15 to level 3.
            var emailTemplateCodes = model.Values.Where(p => !string.IsNullOrEmpty(p)).ToList();

            for (var i = 1; i < emailTemplateCodes.Count; i++)
            {
                var emailTemplateLevel = new EmailTemplateLevel
                {
                    LevelCode = levelCode,
                    EmailTemplateCode = Convert.ToInt32(emailTemplateCodes[i])
                };

                dbContext.EmailTemplateLevels.Add(emailTemplateLevel);
            }

            // One SaveChanges commits the removals and inserts together, so OperationResult is
            // their combined row count.
            OperationResult = dbContext.SaveChanges();
        }

        public List<LevelModel> GetLevels()
        {
            return dbContext.Levels.Select(s => new LevelModel
            {
                LevelCode = s.LevelCode,
                Name = (int)LanguageId == (int)Languages.Arabic ? s.Arabic_Name : s.Name
            }).ToList();
        }
    }
}
