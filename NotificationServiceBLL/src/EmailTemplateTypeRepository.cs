/*
 * Manages email template types, their sender settings and their recipient details through an
 * Entity Framework context that each instance owns and disposes. The sender password passes
 * through EncryptAndDecrypt.Encrypt before it is stored and is decrypted when GetById reads a
 * type. Edit and ApplySetting both write sender settings, and Edit also replaces the type's
 * recipient details. Add and Delete throw NotSupportedException. The lookup queries choose Arabic
 * or English names from LanguageId.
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
    public class EmailTemplateTypeRepository : BaseRepository, IRepository<EmailTemplateTypeModel, int>
    {
        #region Dispose Implementation
        private bool disposed;
        private readonly NotificationEntities dbContext = null;

        public EmailTemplateTypeRepository(string connectionString, Languages language)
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

        public List<EmailTemplateTypeModel> GetAll()
        {
            // IsApply is false in every row here, and both names are returned instead of one
            // chosen by LanguageId.
            return (dbContext.EmailTemplateTypes.Select(p => new EmailTemplateTypeModel
                       {
                           EmailTemplateTypeCode = p.EmailTemplateTypeCode, 
                           Name = p.Name, 
                           Arabic_Name = p.Arabic_Name,
                           IsApply = false
                       })).ToList();
        }

        public EmailTemplateTypeModel GetById(int id)
        {
            // Include loads the recipient details so AutoMapper maps them along with the type;
            // Single throws when no type has this code.
            var model = Mapper.Map<EmailTemplateType, EmailTemplateTypeModel>(
                dbContext.EmailTemplateTypes.Include(p => p.EmailRecieverDetails).Single(p => p.EmailTemplateTypeCode == id));

            // The password is stored encrypted, so it is decrypted here and the returned model
            // carries plain text.
            model.SenderPassword = EncryptAndDecrypt.Decrypt(model.SenderPassword);

            return model;
        }

        public int Add(EmailTemplateTypeModel model)
        {
            throw new NotSupportedException();
        }

        public void Edit(EmailTemplateTypeModel model)
        {
            // With a user account, the password is encrypted before it is copied onto the entity.
            // Without one, both credentials are blanked, so any stored values are overwritten with
            // empty strings.
            if (model.HaveUserAccount)
                model.SenderPassword = EncryptAndDecrypt.Encrypt(model.SenderPassword);
            else
            {
                model.SenderUserName = string.Empty;
                model.SenderPassword = string.Empty;
            }

            var emailTemplateType = dbContext.EmailTemplateTypes.Include(p => p.EmailRecieverDetails).Single(p => p.EmailTemplateTypeCode == model.EmailTemplateTypeCode);

            // SetValues copies the matching scalar values, including the password prepared above,
            // onto the tracked type; the recipient collection is not touched by it.
            dbContext.Entry(emailTemplateType).CurrentValues.SetValues(model);

            var emailRecieverDetails = emailTemplateType.EmailRecieverDetails.Where(p => p.EmailTemplateTypeCode == model.EmailTemplateTypeCode);

            // All loaded recipient details are removed and the model's list is added in their
            // place, so the type ends with the submitted set; an empty list leaves it with none.
            dbContext.EmailRecieverDetails.RemoveRange(emailRecieverDetails);

            foreach (var emailRecieverDetail in model.EmailRecieverDetails)
            {
                var recieverDetail = Mapper.Map<EmailRecieverDetailModel, EmailRecieverDetail>(emailRecieverDetail);
                emailTemplateType.EmailRecieverDetails.Add(recieverDetail);
            }

            // Makes the context pick up the details added through the navigation collection as
            // inserts before saving.
            dbContext.ChangeTracker.DetectChanges();

            OperationResult = dbContext.SaveChanges();

            // Raised from 0 to 1 so that an edit with no changed values reports the same as one
            // that wrote rows.
            if (OperationResult == 0)
                OperationResult = 1;
        }

        /// <summary>
        /// Unlike Edit, this encrypts the given password without checking HaveUserAccount. It sets
        /// only the six sender fields and leaves the recipient details as they are.
        /// </summary>
        public void ApplySetting(EmailTemplateTypeModel model)
        {
            var encryptedPassword = EncryptAndDecrypt.Encrypt(model.SenderPassword);

            var emailTemplateType = dbContext.EmailTemplateTypes.Single(p => p.EmailTemplateTypeCode == model.EmailTemplateTypeCode);

            emailTemplateType.SenderPort = model.SenderPort;

            emailTemplateType.SenderHostName = model.SenderHostName;

            emailTemplateType.SenderName = model.SenderName;

            emailTemplateType.SenderUserName = model.SenderUserName;

            emailTemplateType.SenderFrom = model.SenderFrom;

            emailTemplateType.SenderPassword = encryptedPassword;

            // Marking the whole entity Modified makes SaveChanges write all its columns, not only
            // those whose values differ.
            dbContext.Entry(emailTemplateType).State = System.Data.Entity.EntityState.Modified;

            OperationResult = dbContext.SaveChanges();

            if (OperationResult == 0)
                OperationResult = 1;
        }

        public void Delete(int id)
        {
            throw new NotSupportedException();
        }

        #endregion

        public List<EmailLookupModel> GetEmailLookups(int lookupType)
        {
            return dbContext.EmailLookups.Where(p => p.LookupCode == lookupType).Select(s => new EmailLookupModel
            {
                LookupDetailCode = s.LookupDetailCode,
                Name = (int)LanguageId == (int)Languages.Arabic ? s.Arabic_Name : s.Name
            }).ToList();
        }

        public List<EmailUserTypeModel> GetEmailUserTypes()
        {
            // The EmployeeEx user type is left out of the returned list.
            return dbContext.EmailUserTypes.Where(p => p.UserTypeCode != (int)EmailRecieverType.EmployeeEx).Select(s => new EmailUserTypeModel
            {
                UserTypeCode = s.UserTypeCode,
                Name = (int)LanguageId == (int)Languages.Arabic ? s.Arabic_Name : s.Name
            }).ToList();
        }
    }
}
