/*
 * Reads budget rows through an Entity Framework context that the repository creates from its
 * connection string and releases in Dispose, so each instance should be disposed once its queries
 * are done. GetAll maps the whole budget table to models with AutoMapper. The four totalling
 * methods filter by one section, or by a set of sections plus one position, and sum either the
 * budget column or the actual column. The keyed read and the write members throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Personal;
using Models.Base;
using Models.Personal;

namespace BLL.Personal
{
    public class BudgetRepository : BaseRepository, IRepository<BudgetModel, int>
    {
        private bool disposed = false;
        private readonly PersonalEntities dbContext;

        public BudgetRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new PersonalEntities(connectionString);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag is set after the first call whether or not disposing was true, so any later
            // call is a no-op and the context is disposed at most once.
            if (!this.disposed)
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
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public List<BudgetModel> GetAll()
        {
            // The query is materialised with ToList before mapping, so AutoMapper works on loaded
            // entities rather than on the query.
            return Mapper.Map<List<Budget>, List<BudgetModel>>((from p in dbContext.Budgets
                                                      select p).ToList());
        }

        public int? GetBudgetBySection(string sectionCode)
        {
            // The filter and the sum are built on the context's set, so they run as one query
            // against the store and no rows are loaded.
            return (dbContext.Budgets.Where(p => p.SectionCode == sectionCode)).Sum(p => p.Budget1);
        }
        public int? GetActualBySection(string sectionCode)
        {
            return (dbContext.Budgets.Where(p => p.SectionCode == sectionCode)).Sum(p => p.Actual);
        }
        public int? GetBudgetBySectionsAndPosition(List<string> sectionCodes, string positionCode)
        {
            // The list becomes a membership test inside the query, so the total covers every row
            // whose section is in the list and whose position matches; for sections A and B with
            // position P, rows in A or B with position P are summed.
            return (dbContext.Budgets.Where(p => sectionCodes.Contains(p.SectionCode) && p.PositionCode == positionCode)).Sum(p => p.Budget1);
        }
        public int? GetActualBySectionsAndPosition(List<string> sectionCodes, string positionCode)
        {
            return (dbContext.Budgets.Where(p => sectionCodes.Contains(p.SectionCode) && p.PositionCode == positionCode)).Sum(p => p.Actual);
        }

        // Budgets are keyed by section and position, not by one number, and are maintained
        // elsewhere: the rest of IRepository is not offered here.
        public BudgetModel GetById(int id)
        {
            throw new NotSupportedException();
        }

        public int Add(BudgetModel model)
        {
            throw new NotSupportedException();
        }

        public void Edit(BudgetModel model)
        {
            throw new NotSupportedException();
        }

        public void Delete(int id)
        {
            throw new NotSupportedException();
        }
    }
}
