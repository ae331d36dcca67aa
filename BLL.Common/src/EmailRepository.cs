/*
 * Reads and updates employee e-mail addresses through an Entity Framework context. The repository
 * creates that context in its constructor and releases it in Dispose, so an instance should be
 * disposed after use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using Models.Personal;
using DAL.Common;


namespace BLL.Common
{
    public class EmailRepository : BaseRepository, IRepository<EmployeeModel,int>
    {
        #region Properties
        private bool disposed;
        private readonly CommonEntities dbContext;
        #endregion Properties

        #region Constructors
        public EmailRepository(string connectionString, Models.Base.Languages language)
            : base(connectionString, language)
        {

            dbContext = new CommonEntities(connectionString);
        }

        #endregion Constructors
        /// <summary>
        /// disposing true releases the context once, and the disposed flag stops a second release;
        /// a call with false only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
                if (disposing)
                    dbContext.Dispose();
            this.disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        #region Methods
        public List<EmployeeModel> GetAll(string srcsection)
        {
          
            // The projection runs in the database and fills only code, names and e-mail, for
            // employees whose SectionCode equals srcsection exactly.
            return dbContext.Employees.Where(s => s.SectionCode == srcsection).Select(s => new EmployeeModel() { EmployeeCode = s.EmployeeCode, Name = s.Name, Arabic_Name = s.Arabic_Name, EMail = s.EMail }).ToList();
        }
        public void Editmail(int employeeCode, string mail)
        {
            // Single throws unless exactly one employee has this code.
            var employee = dbContext.Employees.Single(p => p.EmployeeCode == employeeCode);
            employee.EMail = mail;
            // Marking the entity Modified makes SaveChanges write it as an update even though only
            // EMail changed.
            dbContext.Entry(employee).State = System.Data.Entity.EntityState.Modified;
            dbContext.SaveChanges();
            // OperationResult is set to 1 only when it is still 0. A value already set by an
            // earlier call, e.g. 3, is kept as it is.
            if (this.OperationResult == 0)
            {
                this.OperationResult = 1;
            }
           
        }
        #endregion Methods

        #region IRepository Members
        public int Add(EmployeeModel model)
        {
            throw new NotImplementedException();
        }
        public void Delete(int id)
        {
            throw new NotImplementedException();
        }

        public EmployeeModel GetById(int id)
        {
            throw new NotImplementedException();
        }

        public void Edit(EmployeeModel model)
        {
            throw new NotImplementedException();
        }
        
        public List<EmployeeModel> GetAll()
        {
            throw new NotImplementedException();
        }
        #endregion
    }

}
