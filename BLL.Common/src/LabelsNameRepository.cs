/*
 * Reads and writes label texts keyed by a string LabelKey through Entity Framework. AutoMapper
 * converts between LabelsName entities and LabelsNameModel objects. One CommonEntities context,
 * created in the constructor and released by Dispose, serves every call, so edits are tracked
 * against entities it has loaded. Each write stores the SaveChanges result in OperationResult.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Common
{
    /// <summary>
    /// Repository call all get/add/remove data from database.
    /// </summary>
    public class LabelsNameRepository : BaseRepository, IDisposable
    {
        private bool _disposed;
        private readonly CommonEntities _dbContext;

        public LabelsNameRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            this._dbContext = new CommonEntities(connectionString);
        }


        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._dbContext.Dispose();
                }
            }
            this._disposed = true;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }





        /// <summary>
        /// Contains over the key list becomes an SQL IN filter. Keys without a row are skipped, so
        /// the result can be shorter than the list, and an empty list gives an empty result.
        /// </summary>
        public List<LabelsNameModel> GetByIdz(List<string> LabelKeys)
        {
            return Mapper.Map<List<LabelsName>, List<LabelsNameModel>>(this._dbContext.LabelsNames.Where(p => LabelKeys.Contains(p.LabelKey)).ToList());
        }
        /// <summary>
        /// Single throws when no label, or more than one label, has this key.
        /// </summary>
        public LabelsNameModel GetById(string LabelKey)
        {
            return Mapper.Map<LabelsName, LabelsNameModel>(this._dbContext.LabelsNames.Single(p => p.LabelKey == LabelKey));
        }
        public List<LabelsNameModel> GetAllLabelsNames()
        {
            return Mapper.Map<List<LabelsName>, List<LabelsNameModel>>(this._dbContext.LabelsNames.ToList());
        }
        public string Add(LabelsNameModel model)
        {
            LabelsName obj = Mapper.Map<LabelsNameModel, LabelsName>(model);
            this._dbContext.LabelsNames.Add(obj);
            this.OperationResult = this._dbContext.SaveChanges();
            return obj.LabelKey;
        }
        /// <summary>
        /// SetValues copies the model's properties onto the tracked entity by matching names.
        /// SaveChanges returns 0 when no value actually changed, so the result is raised to 1 to
        /// report that edit the same way as one that wrote a row.
        /// </summary>
        public void Edit(LabelsNameModel model)
        {
            var destObj = this._dbContext.LabelsNames.Single(p => p.LabelKey == model.LabelKey);
            this._dbContext.Entry(destObj).CurrentValues.SetValues(model);
            this.OperationResult = this._dbContext.SaveChanges();
            if (this.OperationResult == 0)
                this.OperationResult = 1;
        }
        /// <summary>
        /// A missing key throws from Single before anything is removed. After one row is deleted,
        /// OperationResult is 1.
        /// </summary>
        public void Delete(string LabelKey)
        {
            var targetObj = this._dbContext.LabelsNames.Single(p => p.LabelKey == LabelKey);
            this._dbContext.LabelsNames.Remove(targetObj);
            this.OperationResult = this._dbContext.SaveChanges();
        }
    }
}
