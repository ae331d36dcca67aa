/*
 * Keeps candidacy setups and their month rows through an Entity Framework context, using
 * AutoMapper to convert between entities and models. ValidateSave is a separate check for
 * overlapping setups that returns -1 or 1. Add and Edit do not call it, so a caller must run it
 * first if overlaps are to be refused. Add, Edit and Delete store the SaveChanges result in
 * OperationResult. The list methods filter by candidacy type, and by today's date or by year, and
 * show Arabic_Name or Name according to LanguageId.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;

#endregion

namespace BLL.Common
{
    
    /// <summary>
    /// Candidacy setup repository
    /// </summary>
    public class CandidacySetupRepository : BaseRepository, IRepository<CandidacySetupModel, int>, IDisposable
    {
        private bool _disposed;
        readonly CommonEntities _dbContext;

        /// <summary>
        ///     Intialize the Repository .
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="languageId"></param>
        public CandidacySetupRepository(string connectionString, Languages languageId)
            : base(connectionString, languageId)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Guarded so that the context is disposed at most once however many times Dispose is
            // called.
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The get all.
        /// </summary>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -&gt; Models.Common.CandidacySetupModel].
        /// </returns>
        public List<CandidacySetupModel> GetAll()
        {
            // Include loads the month rows in the same query, so the mapped models carry their
            // CandidacySetupMonths.
            var Lst = _dbContext.CandidacySetups
                .Include(p => p.CandidacySetupMonths)
                .ToList();
            return Mapper.Map<List<CandidacySetup>, List<CandidacySetupModel>>(Lst);
        }


        /// <summary>
        /// The get by id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>
        /// The Models.Common.CandidacySetupModel.
        /// </returns>
        public CandidacySetupModel GetById(int id)
        {
            // Single throws when no setup, or more than one, has this code, so an unknown id
            // becomes an exception rather than null.
            var _Single =_dbContext.CandidacySetups
                .Include(p => p.CandidacySetupMonths)
                .Single(p=>p.CandidacySetupCode == id);

            CandidacySetupModel CandidacySetupModel =

            AutoMapper.Mapper.Map<CandidacySetup, CandidacySetupModel>(_Single);
            return CandidacySetupModel;
        }


        /// <summary>
        /// The validate save.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public int ValidateSave(CandidacySetupModel model)
        {
            bool Exists;


            // With AnnualMonthly 2, any other setup of the same year and type that also has
            // AnnualMonthly 2 is a clash, whatever its months. A null CandidacySetupCode (a new
            // record) is checked against all of them. A set code excludes the record itself, so
            // editing does not clash with its own row.
            if (model.AnnualMonthly == 2)
            {
                Exists =
                  _dbContext.CandidacySetups
                .Any(p => p.Year == model.Year 
                && p.CandidacyTypeCode == model.CandidacyTypeCode
                && p.AnnualMonthly == 2 && (model.CandidacySetupCode ==null || p.CandidacySetupCode !=model.CandidacySetupCode));
            }
            else
            {
                // Only the month numbers are sent to the database, so a clash is found when any
                // existing monthly setup of the same type and year shares even one month.
                var monthLst = model.CandidacySetupMonths.Select(p => p.Month).ToList();

                // Any AnnualMonthly other than 2 lands here and is checked only against existing
                // records with AnnualMonthly 1. For example, an existing setup for months 1 and 2
                // and a new one for months 2 and 3 share month 2, so -1 is returned.
                Exists =
                    _dbContext.CandidacySetups
                   .Any(p => p.Year == model.Year
                   && p.CandidacyTypeCode == model.CandidacyTypeCode
                   && p.AnnualMonthly == 1
                   && p.CandidacySetupMonths.Any(x => monthLst.Contains(x.Month))
                   && (model.CandidacySetupCode == null || p.CandidacySetupCode != model.CandidacySetupCode));
            }


            // -1 means a clash was found; 1 means the save may go ahead.
            if (Exists)
                return(-1);

            return 1;
        }


        /// <summary>
        /// The add.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public int Add(CandidacySetupModel model)
        {
            // The mapped entity goes in with whatever month rows AutoMapper built from the model.
            // CandidacySetupCode is read only after SaveChanges, so any key the store generates is
            // included.
            var candidacySetup = Mapper.Map<CandidacySetupModel, CandidacySetup>(model);
            _dbContext.CandidacySetups.Add(candidacySetup);
            OperationResult = _dbContext.SaveChanges();
            return candidacySetup.CandidacySetupCode;
        }


        /// <summary>
        /// The edit.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        public void Edit(CandidacySetupModel model)
        {
            var record =_dbContext
                 .CandidacySetups
                .Include(p => p.CandidacySetupMonths)
                .Single(p => p.CandidacySetupCode == model.CandidacySetupCode);

            // SetValues copies onto the tracked record only the scalar values whose property names
            // match the model. It leaves the month collection alone; the months are replaced
            // below.
            _dbContext.Entry(record).CurrentValues.SetValues(model);

            // The old months are removed and the mapped new ones added, so the month set is
            // replaced rather than merged.
            _dbContext
                .CandidacySetupMonths
                .RemoveRange(record.CandidacySetupMonths);

            var CandidacySetupMonthsModel = Mapper.Map<IEnumerable<CandidacySetupMonthModel>, IEnumerable<CandidacySetupMonth>>(model.CandidacySetupMonths);

            _dbContext
                .CandidacySetupMonths
                .AddRange(CandidacySetupMonthsModel);

            _dbContext.ChangeTracker.DetectChanges();
            OperationResult = _dbContext.SaveChanges();

            // SaveChanges returns 0 when nothing differed. That 0 is turned into 1 so an edit that
            // changes nothing still reads as success.
            if (OperationResult == 0)
                OperationResult = 1;

        }

        /// <summary>
        /// The delete.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        public void Delete(int id)
        {
            // Months are loaded with the record so they can be removed together with the setup in
            // the same SaveChanges.
            var record = _dbContext.CandidacySetups
                .Include(p => p.CandidacySetupMonths)
                .Single(p => p.CandidacySetupCode == id);

            _dbContext
                .CandidacySetupMonths
                .RemoveRange(record.CandidacySetupMonths);

            _dbContext
                .CandidacySetupMonths
                .RemoveRange(record.CandidacySetupMonths);
            
            _dbContext.CandidacySetups.Remove(record);
            // The count covers every deleted row, so a setup with three months gives 4.
            OperationResult = _dbContext.SaveChanges();
        }


        /// <summary>
        /// The get available candidacy setup.
        /// </summary>
        /// <param name="candidacyTypeCode">
        /// The candidacy type code.
        /// </param>
        /// <returns>
        /// The System.Collections.Generic.List`1[T -&gt; Models.Common.CandidacySetupModel].
        /// </returns>
        public List<CandidacySetupModel> GetAvailableCandidacySetup(int candidacyTypeCode)
        {
            var List = (from m in _dbContext.CandidacySetups
                        where m.CandidacyTypeCode == candidacyTypeCode
                        where (DbFunctions.TruncateTime(m.FromDate) <= DbFunctions.TruncateTime(DateTime.Now))
                        && (DbFunctions.TruncateTime(m.ToDate) >= DbFunctions.TruncateTime(DateTime.Now))
                        select new CandidacySetupModel()
                        {
                            CandidacySetupCode = m.CandidacySetupCode,
                            CandidacySetupName = LanguageId == Languages.Arabic ? m.Arabic_Name : m.Name
                        }).ToList();
            return List;
        }
        /// <summary>
        /// The get candidacy setup.
        /// </summary>
        public List<CandidacySetupModel> GetCandidacySetup(int candidacyTypeCode)
        {
            // Unlike GetAvailableCandidacySetup, this has no date filter: every setup of the type
            // is listed, and FromDate is included.
            var List = (from m in _dbContext.CandidacySetups
                        where m.CandidacyTypeCode == candidacyTypeCode
                        select new CandidacySetupModel()
                        {
                            CandidacySetupCode = m.CandidacySetupCode,
                            CandidacySetupName = LanguageId == Languages.Arabic ? m.Arabic_Name : m.Name,
                            FromDate = m.FromDate
                        }).ToList();
            return List;
        }



        /// <summary>
        /// The GetToDateFromCandidacySetup.
        /// </summary>
        public DateTime GetToDateFromCandidacySetup(int candidacySetupCode)
        {
            // An unknown code returns default(DateTime), which is DateTime.MinValue, instead of
            // throwing.
            return _dbContext.CandidacySetups.Where(p => p.CandidacySetupCode == candidacySetupCode).Select(p => p.ToDate).FirstOrDefault();

        }
        /// <summary>
        /// The GetCandidacySetupSortByYear.
        /// </summary>
        /// <param name="candidacyTypeCode">
        /// The candidacy type code.
        /// </param>
        public List<CandidacySetupModel> GetCandidacySetupSortByYear(int? year ,int candidacyTypeCode)
        {
            // Only setups of the given type whose Year equals the year argument are returned, with
            // their display name in the current language.
            var List = (from m in _dbContext.CandidacySetups
                        where m.CandidacyTypeCode == candidacyTypeCode
                        where m.Year == year
                        select new CandidacySetupModel()
                        {
                            CandidacySetupCode = m.CandidacySetupCode,
                            CandidacySetupName = LanguageId == Languages.Arabic ? m.Arabic_Name : m.Name
                        }).ToList();
            return List;
        }

        public int GetTypeForCandidacySetup(int CandidacySetupCode)
        {
            // An unknown code returns 0, because FirstOrDefault on an int sequence yields 0.
            var Type = _dbContext.CandidacySetups.Where(a => a.CandidacySetupCode == CandidacySetupCode)
                .Select(a => a.CandidacyTypeCode).FirstOrDefault();
            return Type;
        }


    }
}
