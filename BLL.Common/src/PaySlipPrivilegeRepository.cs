/*
 * Stores a pay-slip privilege per security user with its child level rows, through an Entity
 * Framework context created from the connection string and released on Dispose. Reads load the
 * header with its levels in one query and convert it with AutoMapper. Saving inserts the header
 * first and then the levels, which need the saved header's id; editing overwrites the header and
 * swaps in a new level set in a single save. Both write methods return a row count raised to 1
 * when it would be 0. A static helper lists salary type choices without touching the database.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace BLL.Common
{
    public class PaySlipPrivilegeRepository : BaseRepository
    {
        #region Constructor

        private bool disposed;
        readonly CommonEntities dbContext;

        public PaySlipPrivilegeRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the context on the first call with disposing true; the flag is set on every
        /// call.
        /// </summary>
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

        #region GetByUserCode
        public PaySlipPrivilegeModel GetByUserCode(int userCode)
        {
            // Returns the first record for the user, with PaySlipPrivilegeLevels loaded in the
            // same query so the mapper can copy them.
            var model = Mapper.Map<PaySlipPrivilege, PaySlipPrivilegeModel>
                (dbContext.PaySlipPrivileges.Include(p => p.PaySlipPrivilegeLevels).Where(p => p.SecurityUserCode == userCode).FirstOrDefault());
            return model;
        }
        #endregion

        #region GetById
        public PaySlipPrivilegeModel GetById(int id)
        {
            var model = Mapper.Map<PaySlipPrivilege, PaySlipPrivilegeModel>
                (dbContext.PaySlipPrivileges.Include(p => p.PaySlipPrivilegeLevels).Where(p => p.PaySlipPrivilegeId == id).FirstOrDefault());
            return model;
        }
        #endregion

        #region SavePaySlipPrivilege
        public int SavePaySlipPrivilege(List<PaySlipPrivilegeLevelsModel> paySlipPrivilegeLevels, PaySlipPrivilegeModel model)
        {
            var paydata = Mapper.Map<PaySlipPrivilegeModel, PaySlipPrivilege>(model);
                var oldParyLevelsSlip = dbContext.PaySlipPrivileges.Include(x => x.PaySlipPrivilegeLevels).Where(
                    p => p.PaySlipPrivilegeId == model.PaySlipPrivilegeId).FirstOrDefault();

                // The mapped header is always added as a new row, whatever PaySlipPrivilegeId the
                // model carries.
                dbContext.PaySlipPrivileges.Add(paydata);
                OperationResult = dbContext.SaveChanges();

                // After the save the entity holds its database id; copying it to the model lets
                // each level below point at this header.
                model.PaySlipPrivilegeId = paydata.PaySlipPrivilegeId;

            // Levels are added to the context after the first SaveChanges and saved afterwards.
            foreach (var paySlipPrivilegeLevelsModel in paySlipPrivilegeLevels)
            {
                // GetValueOrDefault turns a still-null id into 0.
                paySlipPrivilegeLevelsModel.PaySlipPrivilegeId = model.PaySlipPrivilegeId.GetValueOrDefault();
                var temp = Mapper.Map<PaySlipPrivilegeLevelsModel, PaySlipPrivilegeLevel>(paySlipPrivilegeLevelsModel);
                dbContext.PaySlipPrivilegeLevels.Add(temp);
            }

            // Adds the levels' row count to the header's: one header and three levels give 1 + 3 =
            // 4.
            OperationResult += dbContext.SaveChanges();

            if (OperationResult == 0)
            {
                // Reached only when neither save wrote a row, so callers still get a positive
                // result.
                OperationResult = 1;
            }

            return OperationResult;

        }
        #endregion

        #region EditPaySlipPrivilege

        public int EditPaySlipPrivilege(PaySlipPrivilegeModel model)
        {
            var paydata = Mapper.Map<PaySlipPrivilegeModel, PaySlipPrivilege>(model);

            // Single throws for an unknown id; SetValues copies the model's matching scalar
            // properties onto the tracked header.
            var paySlipPrivilegelevel = dbContext.PaySlipPrivileges.Include(p => p.PaySlipPrivilegeLevels).Single(p => p.PaySlipPrivilegeId == model.PaySlipPrivilegeId);
            dbContext.Entry(paySlipPrivilegelevel).CurrentValues.SetValues(model);

            // Every stored level is marked for deletion and the model's levels are added afresh,
            // so the edit replaces the whole set rather than merging, and one SaveChanges applies
            // both.
            dbContext.PaySlipPrivilegeLevels.RemoveRange(paySlipPrivilegelevel.PaySlipPrivilegeLevels);

            foreach (var paySlipPrivilegeLevelsModel in model.PaySlipPrivilegeLevels)
            {
                paySlipPrivilegeLevelsModel.PaySlipPrivilegeId = model.PaySlipPrivilegeId.GetValueOrDefault();
                var temp = Mapper.Map<PaySlipPrivilegeLevelsModel, PaySlipPrivilegeLevel>(paySlipPrivilegeLevelsModel);
                dbContext.PaySlipPrivilegeLevels.Add(temp);
            }

            // Makes the tracker scan tracked entities so the copied header values and level
            // changes are recorded before saving.
            dbContext.ChangeTracker.DetectChanges();

            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                // For example when no header field changed and there were no levels to remove or
                // add.
                OperationResult = 1;
            }

            return OperationResult;

        }
        #endregion

        #region salaryTypeList
        /// <summary>
        /// Returns All, Cash and Bank in that order, coded by the SalaryTypesList values and
        /// labelled from the resource class, so the labels follow that class's culture.
        /// </summary>
        public static List<LookupModel> GetSalaryTypes()
        {
            var salaryTypeList = new List<LookupModel>()
            {
                new LookupModel()
                {
                    LookupCode = (int)SalaryTypesList.All,
                    LookupName = Models.Common.Resources.PaySlipPrivilegeRes.AllLabel
                },
                   new LookupModel()
                {
                    LookupCode = (int)SalaryTypesList.Cash,
                    LookupName = Models.Common.Resources.PaySlipPrivilegeRes.CashLabel
                },
                     new LookupModel()
                {
                    LookupCode = (int)SalaryTypesList.Bank,
                    LookupName = Models.Common.Resources.PaySlipPrivilegeRes.BankLabel
                }
            };
            return salaryTypeList;
        }
        #endregion
    }
}
