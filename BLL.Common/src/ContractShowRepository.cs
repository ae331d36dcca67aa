/*
 * Reads and updates the per-contract display flags in the Contracts table through an Entity
 * Framework context that the constructor creates and Dispose releases. GetAll and GetById project
 * rows straight into ContractModel inside the query. Edit overwrites the five flag columns of
 * every stored contract from a caller-supplied list and saves them in one SaveChanges call.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;

#endregion

namespace BLL.Common
{
    /// <summary>
    /// Provides repository operations for the 'Contract Show In' module.
    /// </summary>
    public class ContractShowRepository : BaseRepository
    {
        #region Constructors

        public ContractShowRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            // The context lives as long as the repository, and every method below reads or writes
            // through it, so none of them works after Dispose.
            dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Post: dispose resources
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing; with disposing false
            // the context is left alone.
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }
        
        /// <summary>
        /// Post: dispose resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once the object is disposed, the runtime does not need to run a finalizer for it.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Post: Gets a list of Show In Contract Models
        /// </summary>
        public List<ContractModel> GetAll()
        {
            // The projection runs inside the database query, so only the listed columns are read;
            // an empty table gives an empty list.
            return dbContext.Contracts.Select(p => new ContractModel
            {
                ContractCode = p.ContractCode,
                Name = p.Name,
                ArabicName = p.Arabic_Name,
                ShowInAssignmentRequest = p.ShowInAssignmentRequest,
                ShowHomeInstitutionInNewHire = p.ShowHomeInstitutionInNewHire,
                ShowFacultyInNewHire = p.ShowFacultyInNewHire,
                ShowDeanNameInNewHire = p.ShowDeanNameInNewHire,
                ShowNumberOfMandateDayInNewHire = p.ShowNumberOfMandateDayInNewHire
            }).ToList();
        }

        /// <summary>
        /// Gets by id show in contract model.
        /// </summary>
        /// <param name="contractCode">The ContractCode</param>
        /// <returns></returns>
        public ContractModel GetById(byte contractCode)
        {
            // FirstOrDefault yields null when no contract has the given code, so callers must
            // check the result.
            return dbContext.Contracts.Where(x => x.ContractCode == contractCode).Select(p => new ContractModel
            {
                ContractCode = p.ContractCode,
                Name = p.Name,
                ArabicName = p.Arabic_Name,
                ShowInAssignmentRequest = p.ShowInAssignmentRequest,
                ShowHomeInstitutionInNewHire = p.ShowHomeInstitutionInNewHire,
                ShowFacultyInNewHire = p.ShowFacultyInNewHire,
                ShowDeanNameInNewHire = p.ShowDeanNameInNewHire,
                ShowNumberOfMandateDayInNewHire = p.ShowNumberOfMandateDayInNewHire
            }).FirstOrDefault();
        }

        /// <summary>
        /// Post: Save edit to data base
        /// </summary>
        public bool Edit(List<ContractModel> contractModels)
        {
            try
            {
                // Every stored contract is loaded and updated, not only those in the list, so
                // contractModels needs a model for each contract code. A missing one leaves
                // newShowInContract null, and the next line throws into the catch, which returns
                // false with nothing saved.
                foreach (var entity in dbContext.Contracts.ToList())
                {
                    var newShowInContract = contractModels.Where(p => p.ContractCode == entity.ContractCode).FirstOrDefault();
                    entity.ShowInAssignmentRequest = newShowInContract.ShowInAssignmentRequest;
                    entity.ShowHomeInstitutionInNewHire = newShowInContract.ShowHomeInstitutionInNewHire;
                    entity.ShowFacultyInNewHire = newShowInContract.ShowFacultyInNewHire;
                    entity.ShowDeanNameInNewHire = newShowInContract.ShowDeanNameInNewHire;
                    entity.ShowNumberOfMandateDayInNewHire = newShowInContract.ShowNumberOfMandateDayInNewHire;
                    // Marking the entry Modified makes SaveChanges write each row even when its
                    // flags are unchanged, so the count equals the number of contracts; for
                    // example 4 contracts give 4 and true.
                    dbContext.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                }

                OperationResult = dbContext.SaveChanges();

                // The result is true as soon as one row is written; an empty Contracts table saves
                // nothing and yields false.
                return OperationResult > 0;
            }
            catch (Exception)
            {
                // Any failure, including a database error from SaveChanges, is reported only as
                // false, and OperationResult keeps its earlier value.
                return false;
            }
        }

        #endregion

        #region Private Properties

        private bool disposed;
        private readonly CommonEntities dbContext;

        #endregion
    }
}
