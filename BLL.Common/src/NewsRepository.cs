/*
 * Provides CRUD and a list of active items for News rows through one CommonEntities Entity
 * Framework context that the constructor opens and Dispose releases. Full rows are mapped with
 * AutoMapper, and writes store their outcome in the inherited OperationResult.
 */
using AutoMapper;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Common
{
    public class NewsRepository : BLL.Base.BaseRepository, BLL.Base.IRepository<NewsModel, int>, IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Every method shares this context, so tracked entities carry over between calls on the
        /// same instance.
        /// </summary>
        private readonly CommonEntities _dbContext;

        #region ------------ Constructor ------------
        public NewsRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        #endregion ------------ Constructor ------------

        #region -------- Dispose------------

        /// <summary>
        /// When disposing is false the context is left alone, and the flag makes repeated calls
        /// no-ops.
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
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion  -------- Dispose ------------

        #region -------- Methods ------------
        /// <summary>
        /// method to get all News 
        /// </summary>
        /// <returns>List of NewsModel</returns>
        public List<NewsModel> GetAll()
        {
            // Loads the whole News table into memory and then maps the list.
            return Mapper.Map<List<News>, List<NewsModel>>(_dbContext.News.ToList());

        }
        /// <summary>
        /// method to get News by ID 
        /// </summary>
        /// <returns> NewsModel</returns>
        public NewsModel GetById(int id)
        {
            // Single throws InvalidOperationException when no news item has this code.
            return Mapper.Map<News, NewsModel>(_dbContext.News.Single(p => p.NewsCode == id));
        }


        /// <summary>
        /// method to Add News 
        /// </summary>
        /// <param name="model">NewsModel</param>
        /// <returns>int</returns>
        public int Add(NewsModel model)
        {
            var newsModel = Mapper.Map<NewsModel, DAL.Common.News>(model);
            _dbContext.News.Add(newsModel);
            OperationResult = _dbContext.SaveChanges();
            // The key is read after SaveChanges so that a store-generated NewsCode has been filled
            // in.
            return newsModel.NewsCode;
        }
        /// <summary>
        /// method to Edit News
        /// </summary>
        /// <param name="model">NewsModel</param>
        public void Edit(NewsModel model)
        {
            var modelView = _dbContext.News.Single(p => p.NewsCode == model.NewsCode);
            // SetValues copies every model property whose name matches an entity property onto the
            // tracked row.
            _dbContext.Entry(modelView).CurrentValues.SetValues(model);
            OperationResult = _dbContext.SaveChanges();
            // SaveChanges returns 0 when nothing changed, so an unchanged edit still reports 1.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }


        /// <summary>
        /// method to delete News
        /// </summary>
        /// <param name="id">int</param>
        public void Delete(int id)
        {
            var newsModel = _dbContext.News.Single(p => p.NewsCode == id);
            // Nothing checks for dependent rows first, so any database error raised by SaveChanges
            // reaches the caller.
            _dbContext.News.Remove(newsModel);
            OperationResult = _dbContext.SaveChanges();
        }

        public List<NewsModel> GetActiveNews()
        {
            // The IsActive filter runs in the database. Only the code and both names are filled
            // in, and other NewsModel properties keep their defaults.
            return _dbContext.News.Where(p => p.IsActive).Select(s => new NewsModel()
            {
                NewsCode =s.NewsCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
            }).ToList();
        }
        #endregion -------- Methods ------------
    }
}
