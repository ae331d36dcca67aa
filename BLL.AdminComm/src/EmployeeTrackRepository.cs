/*
 * Manages which track each employee has for each transaction type, stored as employee-track rows
 * where a null TrackCode means the row exists without a track. Reads build models inside the
 * query, pick Arabic or other names from the inherited LanguageId, and listing methods skip rows
 * with no track. Writes go through a context that the repository owns and leave their result in
 * OperationResult. The ref-based Delete reports which row it cleared or which rows it removed, so
 * callers can update their own copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase.Paging;
using System.Data.Entity;

namespace BLL.AdminComm
{
    public class EmployeeTrackRepository : BaseRepository, IRepository<Models.AdminComm.EmployeeTrackModel, int>, IDisposable
    {
        #region "Constructor"
        private bool disposed;
        private readonly AdminCommEntities dbContext;
        public EmployeeTrackRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }
        #endregion

        /// <summary>
        /// Only the explicit Dispose path releases the context, and once disposed is set a later
        /// call does nothing more.
        /// </summary>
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
        public int Add(EmployeeTrackModel model)
        {
            AC_EmployeeTrack dbModel = Mapper.Map<EmployeeTrackModel, AC_EmployeeTrack>(model);
            dbContext.AC_EmployeeTrack.Add(dbModel);
            OperationResult = dbContext.SaveChanges();
            // The key is read after SaveChanges, so any value filled in on save is returned.
            return dbModel.EmployeeTrackCode;
        }
        public void Edit(EmployeeTrackModel model)
        {
            // The row is found by employee and transaction type, not by EmployeeTrackCode, and
            // SingleOrDefault throws if more than one row matches.
            var localModel = dbContext.AC_EmployeeTrack.SingleOrDefault(p => p.EmployeeCode == model.EmployeeCode && p.TransactionTypeCode == model.TransactionTypeCode);
            // If no row matches, nothing changes, SaveChanges returns 0 and OperationResult still
            // ends as 1.
            if (localModel != null)
            {
                localModel.TrackCode = model.TrackCode;
                // Only TrackCode is copied. Marking the entity Modified makes SaveChanges write
                // the row even when the value is the same.
                dbContext.Entry(localModel).State = EntityState.Modified;
            }
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0) OperationResult = 1;
        }
        public void Delete(int id)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// deletedRecords must be a non-null list, because removed rows are appended to it.
        /// updatedRecord is set only when the track is cleared and the save writes a row.
        /// </summary>
        public void Delete(int id, ref EmployeeTrackModel updatedRecord, ref List<EmployeeTrackModel> deletedRecords)
        {
            var wfEmployeeTrack = dbContext.AC_EmployeeTrack.Single(p => p.EmployeeTrackCode == id);

            //if has records with same EmployeeCode then make the TrackCode nullable and set it
            //else remove than entity and update collection
            if (dbContext.AC_EmployeeTrack.Count(w => w.EmployeeCode == wfEmployeeTrack.EmployeeCode && w.TrackCode != null) > 1)
            {
                // The count includes this row when it has a track. For example, an employee with
                // tracks on two transaction types gives 2, so only this row loses its track. With
                // one tracked row, every row of that employee is removed, including rows that
                // already have no track.
                wfEmployeeTrack.TrackCode = null;

                dbContext.Entry(wfEmployeeTrack).State = EntityState.Modified;
                OperationResult = dbContext.SaveChanges();
                if (OperationResult > 0)
                {
                    // If the save writes nothing, updatedRecord keeps the value the caller passed
                    // in.
                    updatedRecord = Mapper.Map<AC_EmployeeTrack, EmployeeTrackModel>(wfEmployeeTrack);
                }
            }
            else
            {
                // Rows are mapped and added to deletedRecords before RemoveRange, so the caller
                // gets the data of every removed row.
                var records = dbContext.AC_EmployeeTrack.Where(p => p.EmployeeCode == wfEmployeeTrack.EmployeeCode).ToList();
                var listOfRecords = Mapper.Map<List<AC_EmployeeTrack>, List<EmployeeTrackModel>>(records);
                deletedRecords.AddRange(listOfRecords);
                dbContext.AC_EmployeeTrack.RemoveRange(records);
                OperationResult = dbContext.SaveChanges();

            }
        }
        public List<EmployeeTrackModel> GetAll()
        {
            // Only rows with a track are listed, and each name follows LanguageId.
            return dbContext.AC_EmployeeTrack.Where(w => w.TrackCode != null).Select(s => new EmployeeTrackModel()
            {
                EmployeeCode = s.EmployeeCode,
                EmployeeTrackCode = s.EmployeeTrackCode,
                EmployeeName = LanguageId == Languages.Arabic ? s.Employee.Arabic_Name : s.Employee.Name,
                TransactionTypeCode = s.TransactionTypeCode,
                TransactionTypeName = LanguageId == Languages.Arabic ? s.AC_TransactionType.Arabic_Name : s.AC_TransactionType.Name,
                TrackCode = s.TrackCode,
                TrackName = LanguageId == Languages.Arabic ? s.AC_Track.Arabic_Name : s.AC_Track.Name,
            }).ToList();
        }
        /// <summary>
        /// Outside search mode a row is kept when its employee is in one of the sectionCode
        /// sections or is empCode itself. In search mode each filter that is given is added and all
        /// must hold, so with no filters every tracked row comes back. For example, isSearch true
        /// with only TransactionTypeCode 3 returns every tracked row of type 3.
        /// </summary>
        public PagingResult<EmployeeTrackModel> GetAll(int? empCode , List<string> sectionCode ,int? TransactionTypeCode ,bool isSearch , PagingRequest pagingRequest)
        {
            IQueryable<AC_EmployeeTrack> query = dbContext.AC_EmployeeTrack;

            if (!isSearch)
            {
                query = query.Where(p => (sectionCode).Contains(p.Employee.SectionCode) || p.EmployeeCode == empCode);

            }
            else
            {
                if (empCode != null)
                {
                    query = query.Where(p => p.EmployeeCode == empCode);
                }

                if (sectionCode != null && sectionCode.Any())
                {
                    query = query.Where(p => sectionCode.Contains(p.Employee.SectionCode));
                }

                if (TransactionTypeCode != null)
                {
                    query = query.Where(p => p.TransactionTypeCode == TransactionTypeCode);
                }
            }
            // This applies in both modes, so rows without a track never reach the page.
            query = query.Where(p => p.TrackCode != null);
            var dbModel = query.Select(s => new EmployeeTrackModel()
            {
                EmployeeCode = s.EmployeeCode,
                EmployeeTrackCode = s.EmployeeTrackCode,
                EmployeeName = LanguageId == Languages.Arabic ? s.Employee.Arabic_Name : s.Employee.Name,
                TransactionTypeCode = s.TransactionTypeCode,
                TransactionTypeName = LanguageId == Languages.Arabic ? s.AC_TransactionType.Arabic_Name : s.AC_TransactionType.Name,
                TrackCode = s.TrackCode,
                TrackName = LanguageId == Languages.Arabic ? s.AC_Track.Arabic_Name : s.AC_Track.Name,
                SectionCode = s.Employee.SectionCode,
                SectionName = LanguageId == Languages.Arabic ? s.Employee.Section.Arabic_Name : s.Employee.Section.Name,
            });
            // Paging is applied to the projected query after all filters.
            return dbModel.ToPagingResult(pagingRequest);
        }
        public EmployeeTrackModel GetById(int id)
        {
            // Single throws when no row has this code.
            return Mapper.Map<AC_EmployeeTrack, EmployeeTrackModel>(dbContext.AC_EmployeeTrack.Single(p => p.EmployeeTrackCode == id));
        }
        public List<EmployeeTrackModel> GetByEmployeeId(int id)
        {
            // Include loads the transaction type and track with the rows so the mapping can read
            // them. Rows without a track are returned too.
            return Mapper.Map<List<AC_EmployeeTrack>, List<EmployeeTrackModel>>(dbContext.AC_EmployeeTrack.Include(x => x.AC_TransactionType).Include(x => x.AC_Track).Where(w => w.EmployeeCode == id).ToList());
        }

        public List<TrackModel> GetTrackByRequestType(int? requestType)
        {
            // Lists the tracks defined for one transaction type, not the tracks assigned to an
            // employee.
            return Mapper.Map<List<AC_Track>, List<TrackModel>>(dbContext.AC_Track.Where(w => w.TransactionTypeCode == requestType).ToList());
        }

        public EmployeeTrackModel GetEmployeeTrack(int employeeCode, int transactionTypeCode)
        {
            // Returns null when the employee has no row for this type. When the row has no track,
            // TrackCode is null while IsTrackRequired still tells whether a track is needed.
            return dbContext.AC_EmployeeTrack.Where(w => w.EmployeeCode == employeeCode && w.TransactionTypeCode == transactionTypeCode).Select(s => new EmployeeTrackModel()
            {
                TrackCode = s.TrackCode,
                TrackName = LanguageId == Languages.Arabic ? s.AC_Track.Arabic_Name : s.AC_Track.Name,
                TransactionType = new TransactionTypeModel() { IsTrackRequired = s.AC_TransactionType.IsTrackRequired }
            }).SingleOrDefault();
        }

        public bool AreSectionEmployeesAssignedToTrack(List<int> empIds)
        {
            // True when any of these employees has a row, whether or not its track is set.
            // Contains is sent to the database as an IN filter.
            return dbContext.AC_EmployeeTrack.Any(p => empIds.Contains(p.EmployeeCode));
        }

        public EmployeeTrackModel GetEmployeeTrackForLog(int employeeId,int transactionTypeCode)
        {
            // Returns the row for one employee and transaction type whether or not it has a track.
            // SingleOrDefault throws if several rows match.
            return Mapper.Map<AC_EmployeeTrack, EmployeeTrackModel>(dbContext.AC_EmployeeTrack.SingleOrDefault(w => w.EmployeeCode == employeeId && w.TransactionTypeCode == transactionTypeCode));
        }
    }
}
