/*
 * Reads, pages, adds, edits and deletes tracks and their step details through one Entity Framework
 * context owned by the instance, turning entities into TrackModel and TrackDetailModel objects.
 * Transaction type and user type names come in Arabic or default form depending on LanguageId from
 * the base class. Each write stores the SaveChanges result in OperationResult, and Delete sets it
 * to -1 when it refuses. Dispose releases the context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase.Paging;

namespace BLL.AdminComm
{
    public class TrackRepository : BaseRepository, IRepository<TrackModel, int>, IDisposable
    {
        #region Fields

        private bool disposed;
        /// <summary>
        /// Created in the constructor and shared by every method, so entities loaded by one call
        /// stay tracked for later calls on the same instance.
        /// </summary>
        private readonly AdminCommEntities dbContext;

        #endregion Fields

        #region Constructor

        public TrackRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// The disposed flag keeps the context from being disposed twice, and when disposing is
        /// false the context is left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                    this.dbContext.Dispose();
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public PagingResult<TrackModel> GetAll(PagingRequest pagingRequest)
        {
            // The projection, including the language choice, runs inside the query, so only the
            // selected columns are read before paging is applied.
            return
                dbContext.AC_Track.Select(
                    p =>
                        new TrackModel
                        {
                            TrackCode = p.TrackCode,
                            Arabic_Name = p.Arabic_Name,
                            Name = p.Name,
                            TransactionTypeCode = p.TransactionTypeCode,
                            TransactionTypeName =
                                LanguageId == Languages.Arabic
                                    ? p.AC_TransactionType.Arabic_Name
                                    : p.AC_TransactionType.Name
                        }).ToPagingResult(pagingRequest, 0);
        }

        public List<TrackModel> GetAll()
        {
            return
                dbContext.AC_Track.Select(
                    p =>
                        new TrackModel
                        {
                            TrackCode = p.TrackCode,
                            Arabic_Name = p.Arabic_Name,
                            Name = p.Name,
                            TransactionTypeCode = p.TransactionTypeCode,
                            TransactionTypeName =
                                LanguageId == Languages.Arabic
                                    ? p.AC_TransactionType.Arabic_Name
                                    : p.AC_TransactionType.Name
                        }).ToList();
        }

        public TrackModel GetById(int id)
        {
            // Include loads the details and their user types in the same query, so the loop below
            // needs no extra round trips; Single throws when no track has this code.
            var track =
                dbContext.AC_Track.Include(p => p.AC_TrackDetail.Select(s => s.UserType))
                    .Single(p => p.TrackCode == id);
            // The details are built by hand below so that UserTypeName follows the current
            // language.
            var trackModel = Mapper.Map<AC_Track, TrackModel>(track);

            foreach (var t in track.AC_TrackDetail)
            {
                var detailModel = new TrackDetailModel
                {
                    TrackCode = t.TrackCode,
                    StepNumber = t.StepNumber,
                    UserTypeCode = t.UserTypeCode,
                    UserTypeName = LanguageId == Languages.Arabic ? t.UserType.Arabic_Name : t.UserType.Name
                };
                trackModel.AC_TrackDetail.Add(detailModel);
            }
            // Tells callers whether employee tracks still refer to this track, which is the case
            // where Delete refuses.
            trackModel.IsUsedInEmployeeTrack = dbContext.AC_EmployeeTrack.Any(p => p.TrackCode == trackModel.TrackCode);
            return trackModel;
        }

        public int Add(TrackModel model)
        {
            var AC_Track = Mapper.Map<TrackModel, AC_Track>(model);
            dbContext.AC_Track.Add(AC_Track);
            OperationResult = dbContext.SaveChanges();
            // Read after SaveChanges, so a key assigned by the store on insert is what gets
            // returned.
            return AC_Track.TrackCode;
        }

        public void Edit(TrackModel model)
        {
            var entity =
                dbContext.AC_Track.Include(p => p.AC_TrackDetail).Single(p => p.TrackCode == model.TrackCode);
            // SetValues copies only matching scalar properties from the model onto the tracked
            // entity.
            dbContext.Entry(entity).CurrentValues.SetValues(model);
            // All existing details are removed and replaced by those in the model, so a step
            // missing from the model is deleted on save.
            dbContext.AC_TrackDetail.RemoveRange(entity.AC_TrackDetail.Where(p => p.TrackCode == model.TrackCode));
            foreach (var detail in model.AC_TrackDetail)
            {
                var detail1 = Mapper.Map<TrackDetailModel, AC_TrackDetail>(detail);
                entity.AC_TrackDetail.Add(detail1);
            }
            // Makes sure the added details and removals are seen before saving.
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
        }

        public void Delete(int id)
        {
            var AC_Track = dbContext.AC_Track.Single(p => p.TrackCode == id);
            // The count runs as a query without loading the employee tracks; if any exist, -1 is
            // stored and nothing is saved.
            if (dbContext.Entry(AC_Track).Collection(b => b.AC_EmployeeTrack).Query().Count() > 0)
            {
                OperationResult = -1;
                return;
            }
            // Details are removed along with the track in one SaveChanges so none are left without
            // their track.
            dbContext.AC_TrackDetail.RemoveRange(dbContext.AC_TrackDetail.Where(p => p.TrackCode == id));
            dbContext.AC_Track.Remove(AC_Track);
            OperationResult = dbContext.SaveChanges();
        }

        public TrackDetailModel GetTrackDetail(int trackId, int? stepNumber, int? userTypeCode)
        {
            // A null stepNumber or userTypeCode turns off that filter, so trackId 5, null and 3
            // returns the first detail of track 5 for user type 3. First throws when nothing
            // matches, and with no ordering the chosen row among several is up to the database.
            return
                dbContext.AC_TrackDetail.Where(p => p.TrackCode == trackId)
                    .Where(p => stepNumber.HasValue == false || p.StepNumber == stepNumber)
                    .Where(p => userTypeCode.HasValue == false || p.UserTypeCode == userTypeCode)
                    .Select(p => new TrackDetailModel
                    {
                        UserTypeCode = p.UserTypeCode,
                        StepNumber = p.StepNumber
                    })
                    .First();
        }

        public TrackModel GetTrackById(int id)
        {
            // Unlike GetById, this keeps TrackDetailCode, skips user type names and does not set
            // IsUsedInEmployeeTrack.
            var track =
                dbContext.AC_Track.Include(p => p.AC_TrackDetail)
                    .Single(p => p.TrackCode == id);
            var trackModel = Mapper.Map<AC_Track, TrackModel>(track);

            foreach (var t in track.AC_TrackDetail)
            {
                var detailModel = new TrackDetailModel
                {
                    TrackDetailCode = t.TrackDetailCode,
                    TrackCode = t.TrackCode,
                    UserTypeCode = t.UserTypeCode,
                    StepNumber = t.StepNumber
                };
                trackModel.AC_TrackDetail.Add(detailModel);
            }
            return trackModel;
        }
        #endregion Methods
    }
}
