/*
 * Serves the system language records held in a CommonEntities context as SystemLanguageModel
 * objects: all of them, only the active ones, or one looked up by symbol. The repository creates
 * the context in its constructor, owns it, and releases it through Dispose. Each query projects
 * the same four fields: code, name, symbol and direction.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;




namespace BLL.Common
{
    public class SystemLanguageRepository : BaseRepository
    {
        private bool _disposed = false;
        private readonly CommonEntities _dbContext;

        public SystemLanguageRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// The context is disposed only on the first call made with disposing true. Setting
        /// _disposed afterwards makes any later call a no-op.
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
            this._disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization because the managed context has already been released here.
            System.GC.SuppressFinalize(this);
        }

        public List<SystemLanguageModel> GetAll()
        {
            return
                _dbContext.SystemLanguages.Select(
                    s =>

                        new SystemLanguageModel
                        {
                            LanguageCode = s.LanguageCode,
                            Name = s.Name,
                            Symbol = s.Symbol,
                            Direction = s.Direction
                        }

                 ).ToList();
        }

        /// <summary>
        /// Returns the Direction of the first language with a matching symbol, or null when none
        /// matches.
        /// </summary>
        public string GetDirectionBy(string symbol)
        {
            return _dbContext.SystemLanguages
                .Where(p => p.Symbol == symbol)
                .Select(p => p.Direction)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Returns null when no language has the given symbol.
        /// </summary>
        public SystemLanguageModel GetLanguageBySymbol(string symbol)
        {
            return _dbContext.SystemLanguages
                .Where(p => p.Symbol == symbol)
                    .Select(p => new SystemLanguageModel()
                    {
                        LanguageCode = p.LanguageCode,
                        Name = p.Name,
                        Symbol = p.Symbol,
                        Direction = p.Direction

                    })
                    .FirstOrDefault();
        }

        /// <summary>
        /// The IsActive filter is part of the query, so inactive languages are never mapped.
        /// </summary>
        public List<SystemLanguageModel> GetActiveSystemLanguage()
        {
            return _dbContext.SystemLanguages.Where(p => p.IsActive).Select(
                    s =>
                        new SystemLanguageModel()
                        {
                            LanguageCode = s.LanguageCode,
                            Name = s.Name,
                            Symbol = s.Symbol,
                            Direction = s.Direction
                        }

                ).ToList();
        }
    }
}
