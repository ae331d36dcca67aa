/*
 * Stores and queries employee tasks and their attached files through one Entity Framework context
 * per repository. AutoMapper handles the entity-to-model mapping for paged reads, single reads and
 * Add. The paged GetAll lists tasks matched on CreatedBy, with optional category and date filters.
 * GetCategoryTask and GetEmployeeCategoryTask filter on EmployeeCode instead and compare dates by
 * day. Writes save at once and set OperationResult, and the parameterless GetAll is not supported.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace BLL.Common
{
    /// <summary>
    /// Repository call all get/add/remove data from database.
    /// </summary>
    public class TaskRepository : BaseRepository ,IRepository<TaskModel, int>, IDisposable
    {
        private bool _disposed;
        private readonly CommonEntities _dbContext;

        public TaskRepository(string connectionString, Languages language) : base(connectionString, language)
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

        #region IRepository<TaskModel, int> Members

        /// <summary>
        /// Each optional filter is skipped when its argument is null, because the !HasValue test is
        /// then true for every row; with categoryTaskCode 3 and no dates, all of the caller's tasks
        /// in category 3 are paged. Date bounds compare full date-times, so a toDate at midnight
        /// excludes a task at 15:00 that same day.
        /// </summary>
        public PagingResult<TaskModel> GetAll(int curentEmpCod,int?categoryTaskCode,DateTime? fromDate,DateTime?toDate, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<DAL.Common.Task>,PagingResult<TaskModel>>(this._dbContext
                .Tasks
                .Where(p=>p.CreatedBy==curentEmpCod)
                .Where(p=>!categoryTaskCode.HasValue||p.CategoryTaskCode==categoryTaskCode)
                .Where(p => !fromDate.HasValue || p.Date>=fromDate)
                .Where(p => !toDate.HasValue || p.Date <=toDate)
                .ToPagingResult(pagingRequest));
        }
        /// <summary>
        /// Include loads the task's TaskFiles in the same query so they are mapped with it. Single
        /// throws on a missing code.
        /// </summary>
        public TaskModel GetById(int id)
        {
            return Mapper.Map<DAL.Common.Task, TaskModel>(this._dbContext.Tasks.Include(p=>p.TaskFiles).Single(p =>p.TaskCode == id));
        }
        public int Add(TaskModel model)
        {
            DAL.Common.Task obj = Mapper.Map<TaskModel,DAL.Common.Task>(model);
            this._dbContext.Tasks.Add(obj);
            this.OperationResult = this._dbContext.SaveChanges();
            return obj.TaskCode;
        }
        /// <summary>
        /// As in the other repositories here, a SaveChanges result of 0 after an unchanged edit is
        /// reported as 1.
        /// </summary>
        public void Edit(TaskModel model)
        {
            DAL.Common.Task destObj = this._dbContext.Tasks.Single(p => p.TaskCode == model.TaskCode);
            this._dbContext.Entry(destObj).CurrentValues.SetValues(model);
            this.OperationResult = this._dbContext.SaveChanges();
            if (this.OperationResult == 0)
                this.OperationResult = 1;
        }
        public void Delete(int id)
        {
            DAL.Common.Task targetObj = this._dbContext.Tasks.Single(p => p.TaskCode == id);

            // The task's files are marked for removal before the task, so one SaveChanges deletes
            // both; a task with two files gives OperationResult 3.
            _dbContext.TaskFiles.RemoveRange(targetObj.TaskFiles);
            this._dbContext.Tasks.Remove(targetObj);
            this.OperationResult = this._dbContext.SaveChanges();
        }
        /// <summary>
        /// Only the filtered, paged GetAll is provided. This overload exists for IRepository and
        /// throws NotSupportedException.
        /// </summary>
        public List<TaskModel> GetAll()
        {
            throw new NotSupportedException();
        }

        #endregion

        public List<CategoryTaskModel> GetCategoryTask(int employeeCode, DateTime dtTaskFromDate, DateTime dtTaskToDate)
        {
            // TruncateTime drops the time part in SQL, so with dtTaskToDate at midnight, a task at
            // 15:00 that day still matches. The code list holds one entry per task, so a category
            // can repeat.
            var lstCategoryTaskCodes = this._dbContext.Tasks.Where(p => p.EmployeeCode == employeeCode
            && DbFunctions.TruncateTime(p.Date) >= dtTaskFromDate && DbFunctions.TruncateTime(p.Date) <= dtTaskToDate)
                .Select(p => p.CategoryTaskCode)
                .ToList();

            // Querying CategoryTask with Contains returns each category once, even when many tasks
            // share it. The name is Arabic_Name when LanguageId is Arabic and Name otherwise.
            return this._dbContext.CategoryTask.Where(p=> lstCategoryTaskCodes.Contains(p.CategoryTaskCode)).Select(p => new CategoryTaskModel
            {
                CategoryTaskCode = p.CategoryTaskCode,
                CategoryTaskName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name
            }).ToList();
        }
        /// <summary>
        /// Projects straight to TaskModel, filling only the subject, dates, notes and file
        /// identifiers and names, with the files coming from the same query.
        /// </summary>
        public List<TaskModel> GetEmployeeCategoryTask(int employeeCode, DateTime dtTaskFromDate, DateTime dtTaskToDate, int categoryTaskCode ,byte sortType)
        {
            var lstTaskContent = this._dbContext.Tasks.Where(p => p.EmployeeCode == employeeCode
            && p.CategoryTaskCode == categoryTaskCode
            && DbFunctions.TruncateTime(p.Date) >= dtTaskFromDate && DbFunctions.TruncateTime(p.Date) <= dtTaskToDate)
                 .Select(p => new TaskModel
                 {
                     Supject = p.Supject,
                     Date = p.Date,
                     Nots = p.Nots,
                     CreationDate = p.CreationDate,
                     TaskFiles =p.TaskFiles.Select(x=>new TaskFileModel()
                     {
                        TaskFileCode =x.TaskFileCode,
                        TaskCode = x.TaskCode,                         
                        FileName = x.FileName,
                     }).ToList()
                 }).ToList();

            // Sorting runs in memory after the query. A value of 1 orders by Date newest first, 2
            // orders by CreationDate newest first, and any other value keeps the order the
            // database returned.
            switch (sortType)
            {
                case 1:
                    lstTaskContent = lstTaskContent.OrderByDescending(p => p.Date).ToList();
                    break;
                case 2:
                    lstTaskContent = lstTaskContent.OrderByDescending(p => p.CreationDate).ToList();
                    break;
            }

            return lstTaskContent;
        }
    }
}
