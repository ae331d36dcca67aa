/*
 * Keeps report filter parameters in an Entity Framework context owned by each instance and
 * disposed with it. Add computes the next code itself instead of relying on the database. Edit
 * forces the entity into the Modified state before saving. Delete refuses parameters still linked
 * to reports, setting OperationResult to -1.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DAL.Common;
using Models.Base;
using BLL.Base;
using Models.Common;
#endregion

namespace BLL.Common
{
    public class ReportSettingFilterRepository : BaseRepository, IRepository<ParameterModel, int>, IDisposable
    {
        #region fields
        private bool disposed;
        private readonly CommonEntities dbContext;
        #endregion

        #region Constructor
        public ReportSettingFilterRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        #endregion

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Function is used to get all records 
        /// </summary>
        /// <returns>Collection of Rows</returns>
        public List<ParameterModel> GetAll()
        {
            return Mapper.Map<List<Parameter>, List<ParameterModel>>(dbContext.Parameters.ToList());
        }

        /// <summary>
        /// Function is used to get record based on specific id 
        /// </summary>
        /// <param name="id">Record Id</param>
        /// <returns>Row Based on Id</returns>
        public ParameterModel GetById(int id)
        {
            // Single throws if the code is missing or duplicated.
            Parameter result = dbContext.Parameters.Single(p => p.ParameterCode == id);
            return Mapper.Map<Parameter, ParameterModel>(result);
        }

        /// <summary>
        /// Function is used for addition of records in the database
        /// </summary>
        /// <param name="model">Model Object</param>
        /// <returns>Code of the new record</returns>
        public int Add(ParameterModel model)
        {
            // The next code is the highest existing code plus one, or 1 when the table is empty.
            // For example, codes 1, 2 and 5 give 6. The max is read in a separate query before the
            // insert.
            model.ParameterCode = (dbContext.Parameters.Any() ? dbContext.Parameters.Select(x => x.ParameterCode).Max() : 0) + 1;
            var newParameter = Mapper.Map<ParameterModel, Parameter>(model);

            dbContext.Parameters.Add(newParameter);
            OperationResult = dbContext.SaveChanges();

            // Returns the code assigned above, which is also left on the model.
            return newParameter.ParameterCode;
        }
        public void Edit(ParameterModel model)
        {
            Parameter result = dbContext.Parameters.Single(p => p.ParameterCode == model.ParameterCode);
            dbContext.Entry(result).CurrentValues.SetValues(model);
            // Marking the entity Modified makes SaveChanges write every column, even values equal
            // to the old ones.
            dbContext.Entry(result).State = System.Data.Entity.EntityState.Modified;
            OperationResult = dbContext.SaveChanges();

            // A save that reports no affected rows is still treated as success with 1.
            if (OperationResult == 0)
                OperationResult = 1;
        }
        public void Delete(int id)
        {
            // A parameter referenced by any ParameterReports row is not deleted; -1 signals that
            // it is in use.
            if (dbContext.ParameterReports.Any(p => p.ParameterCode == id))
            {
                OperationResult = -1; // used
                return;
            }

            Parameter parameter = dbContext.Parameters.Single(p => p.ParameterCode == id);
            dbContext.Parameters.Remove(parameter);
            OperationResult = dbContext.SaveChanges();
        }
    }
}
