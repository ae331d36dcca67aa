/*
 * Holds a CommonEntities context built from the connection string and gives it the standard
 * dispose pattern; no data operations are defined alongside.
 */
using BLL.Base;
using DAL.Common;
using Models.Base;
using System;

namespace BLL.Common
{
    public class SecurityPrivilegeActionsApiRepository : BaseRepository
    {
        private bool disposed;
        private readonly CommonEntities dbContext;




        public SecurityPrivilegeActionsApiRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            this.dbContext = new CommonEntities(connectionString);
        }




        /// <summary>
        /// The context is disposed only when called with disposing true, and the flag makes any
        /// later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.dbContext.Dispose();
                }
            }
            this.disposed = true;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
