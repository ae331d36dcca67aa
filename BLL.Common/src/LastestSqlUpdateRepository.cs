/*
 * Reads configuration update records through an Entity Framework context created per repository
 * instance. GetAll returns every record mapped by AutoMapper, while GetAll(int) filters by update
 * number and fills only two fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Common;
using AutoMapper;

namespace BLL.Common
{
    public class LastestSqlUpdateRepository : BaseRepository, IRepository<ConfigurationUpdateModel, int>
    {
        #region Properties

        private bool disposed;
        private readonly CommonEntities dbContext;

        #endregion Properties

        #region Constructors

        public LastestSqlUpdateRepository(string connectionString, Models.Base.Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        #endregion Constructors

        #region Methods

        public List<ConfigurationUpdateModel> GetAll()
        {
            var result = dbContext.ConfigurationUpdates.ToList();
            // Uses the static AutoMapper Mapper, so a map from ConfigurationUpdate to
            // ConfigurationUpdateModel must be configured before this call.
            return Mapper.Map<List<ConfigurationUpdate>, List<ConfigurationUpdateModel>>(result);
        }
        public List<ConfigurationUpdateModel> GetAll (int fileNumber)
        {
            // The filter and projection run in the database. Only UpdateNumber and UpdateDate are
            // set, and the result is an empty list when no record has this number, or holds
            // several records if more than one does.
            return dbContext.ConfigurationUpdates.Where(p=>p.UpdateNumber==fileNumber).Select(p => new ConfigurationUpdateModel { UpdateNumber = p.UpdateNumber, UpdateDate = p.UpdateDate }).ToList();
        }

        #endregion Methods

        #region IRepository Members
        public ConfigurationUpdateModel GetById(int id)
        {
            throw new NotImplementedException();
        }

        public int Add(ConfigurationUpdateModel model)
        {
            throw new NotImplementedException();
        }

        public void Edit(ConfigurationUpdateModel model)
        {
            throw new NotImplementedException();
        }

        public void Delete(int id)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        #endregion IRepository Members
    }
}
