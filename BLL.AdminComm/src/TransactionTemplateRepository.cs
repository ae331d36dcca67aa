/*
 * Manages transaction templates, each holding a body text tied to an email template type, through
 * an Entity Framework context that the instance owns. Reads either project straight into
 * TransactionTemplateModel inside the query, choosing the Arabic or the English type name from
 * LanguageId, or load whole entities and map them with AutoMapper. Writes store the SaveChanges
 * result in OperationResult, and Edit raises a zero result to 1. The two validation overloads
 * report whether a default template already exists for a type, which matters because
 * GetDefaultByEmailTemplateTypeCode uses Single and fails when a type has none or more than one
 * default.
 */
using DAL.AdminComm;
using BLL.Base;
using Models.Common;
using Models.AdminComm;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using AutoMapper;
using System.Data.Entity;
using System.Linq;

namespace BLL.AdminComm
{
    public class TransactionTemplateRepository : BaseRepository, IRepository<Models.AdminComm.TransactionTemplateModel, int>
    {
        private bool _disposed;
        private readonly AdminCommEntities _dbContext;
        public TransactionTemplateRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new AdminCommEntities(connectionString);
        }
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
            GC.SuppressFinalize(this);
        }
        public List<Models.AdminComm.TransactionTemplateModel> GetAll()
        {
            // The projection runs in the database, and LanguageId is sent as a value, so one
            // conditional picks the localized type name through the EmailTemplateType navigation
            // while both template names are returned.
            return _dbContext.AC_TransactionTemplate
                .Select(p => new Models.AdminComm.TransactionTemplateModel()
                {
                    TransactionTemplateCode = p.TransactionTemplateCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                    EmailTemplateTypeName = LanguageId == Languages.Arabic ? p.EmailTemplateType.Arabic_Name : p.EmailTemplateType.Name,
                    Body = p.Body
                }).ToList();
        }
        public PagingResult<Models.AdminComm.TransactionTemplateModel> GetAll(int? srchEmailTemplateTypeCode, PagingRequest pagingRequest)
        {
            // With a null srchEmailTemplateTypeCode the first test is true and every template
            // passes; with 3, only templates of type 3 remain before paging is applied.
            return _dbContext.AC_TransactionTemplate.Where(p => !srchEmailTemplateTypeCode.HasValue || p.EmailTemplateTypeCode == srchEmailTemplateTypeCode)
                .Select(p => new Models.AdminComm.TransactionTemplateModel()
                {
                    TransactionTemplateCode = p.TransactionTemplateCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                    EmailTemplateTypeName = LanguageId == Languages.Arabic ? p.EmailTemplateType.Arabic_Name : p.EmailTemplateType.Name,
                    Body = p.Body
                }).ToPagingResult(pagingRequest);
        }

        public Models.AdminComm.TransactionTemplateModel GetTemplateDetail(int id)
        {
            // Unlike GetAll, Name here is already localized and Arabic_Name is left unset; the
            // result is null when no template has this id.
            return _dbContext.AC_TransactionTemplate.Where(p => p.TransactionTemplateCode == id)
                .Select(p => new Models.AdminComm.TransactionTemplateModel()
                {
                    TransactionTemplateCode = p.TransactionTemplateCode,
                    Name = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                    EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                    EmailTemplateTypeName = LanguageId == Languages.Arabic ? p.EmailTemplateType.Arabic_Name : p.EmailTemplateType.Name,
                    Body = p.Body
                }).FirstOrDefault();
        }

        public Models.AdminComm.TransactionTemplateModel GetById(int id)
        {
            // Single throws when the id does not exist.
            return Mapper.Map<Models.AdminComm.TransactionTemplateModel>(_dbContext.AC_TransactionTemplate.Single(p => p.TransactionTemplateCode == id));
        }

        public Models.AdminComm.TransactionTemplateModel GetDefaultByEmailTemplateTypeCode(int emailTemplateTypeCode)
        {
            // Single throws when the type has no default template or has more than one.
            return Mapper.Map<Models.AdminComm.TransactionTemplateModel>(_dbContext.AC_TransactionTemplate.Single(p => p.EmailTemplateTypeCode == emailTemplateTypeCode && p.IsDefault));
        }

        public int Add(Models.AdminComm.TransactionTemplateModel model)
        {
            var entity = Mapper.Map<AC_TransactionTemplate>(model);
            _dbContext.AC_TransactionTemplate.Add(entity);
            OperationResult = _dbContext.SaveChanges();
            // The key is read from the entity after SaveChanges, which is when Entity Framework
            // writes a store-generated key back.
            return entity.TransactionTemplateCode;
        }

        public bool ValidateIsDefaultByEmailTemplateTypeCode(int emailTemplateTypeCode, bool isDefault)
        {
            // isDefault is part of the predicate, so passing false always gives false; with true,
            // the result is true when any default template of the type exists.
            return _dbContext.AC_TransactionTemplate.Any(x => ((x.EmailTemplateTypeCode == emailTemplateTypeCode) && x.IsDefault && isDefault));
        }

        public bool ValidateIsDefaultByEmailTemplateTypeCode(int emailTemplateTypeCode, bool isDefault, int transactionTemplateCode)
        {
            // Same check, but the template with transactionTemplateCode is excluded, so a template
            // that is already the default does not clash with itself while it is edited.
            return _dbContext.AC_TransactionTemplate.Any(x => ((x.EmailTemplateTypeCode == emailTemplateTypeCode) && x.IsDefault && isDefault && x.TransactionTemplateCode != transactionTemplateCode));
        }

        public void Edit(Models.AdminComm.TransactionTemplateModel model)
        {
            var entity = _dbContext.AC_TransactionTemplate.Single(p => p.TransactionTemplateCode == model.TransactionTemplateCode);
            _dbContext.Entry(entity).CurrentValues.SetValues(model);
            OperationResult = _dbContext.SaveChanges();
            // SaveChanges returns 0 when no value changed, and forcing 1 makes an unchanged save
            // read as success.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public void Delete(int id)
        {
            // Single throws when the id is missing; unlike the transaction type delete, no related
            // rows are checked before removal.
            var entity = _dbContext.AC_TransactionTemplate.Single(p => p.TransactionTemplateCode == id);
            _dbContext.AC_TransactionTemplate.Remove(entity);
            OperationResult = _dbContext.SaveChanges();
        }

        public List<EmailTemplateTypeModel> GetTransactionTemplateTypeByIDz(List<int> idz)
        {
            // Contains on the list becomes an IN filter in SQL; an empty list gives an empty
            // result.
            return _dbContext.EmailTemplateTypes.Where(p => idz.Contains(p.EmailTemplateTypeCode))
                .Select(s => new EmailTemplateTypeModel
                {
                    EmailTemplateTypeCode = s.EmailTemplateTypeCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    AppModuleCode = s.AppModuleCode
                }).ToList();
        }

        public string GetTemplateBodyById(int transactionTemplateCode)
        {
            // Only the Body column is read; null comes back when no template has this code.
            return _dbContext.AC_TransactionTemplate.Where(p => p.TransactionTemplateCode == transactionTemplateCode)
                .Select(p => p.Body).FirstOrDefault();
        }

    }
}
