/*
 * Keeps attendance-related records in the database through one Entity Framework context that each
 * repository instance creates from its connection string and releases in Dispose. It covers three
 * kinds of record: time sheets per employee and period, close-attendance headers with their
 * employee detail rows, and one user-modify-attendance row per security user. Writes insert a new
 * row when no match is found and otherwise copy the model onto the tracked entity. Every write
 * ends with one SaveChanges whose count goes into base.OperationResult, with 0 raised to 1, so
 * callers read any non-zero value as success.
 */
using AutoMapper;
using Models.Base;
using DAL.Common;
using Models.Common;
using System;
using BLL.Base;
using BLL.Common;

using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;


namespace BLL.Common
{
    public class AttandanceRepository : BaseRepository, IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Created in the constructor and owned by this instance; all queries and writes share it
        /// until Dispose releases it.
        /// </summary>
        private readonly CommonEntities dbContext;
        public AttandanceRepository(String connectionString, Languages language)
            : base(connectionString, language)
        {
            this.dbContext = new CommonEntities(connectionString);

        }
        /// <summary>
        /// With disposing true the context is released; the disposed flag makes a second call do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        /// <summary>
        /// This hides the base Dispose rather than overriding it, so the context is released only
        /// when the call is made through an AttandanceRepository reference.
        /// </summary>
        public new void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


        #region TimeSheet
        /// <summary>
        /// The match key is employee, period and year; SingleOrDefault throws if more than one
        /// stored sheet shares that key.
        /// </summary>
        public void EditTimeSheet(TimeSheetModel model)
        {
            var sheet = dbContext.TimeSheets.SingleOrDefault(p => p.EmployeeCode == model.EmployeeCode && p.Period == model.Period && p.PYear == model.PYear);
            if (sheet == null)
            {
                sheet = Mapper.Map<TimeSheetModel, TimeSheet>(model);
                dbContext.TimeSheets.Add(sheet);
            }
            else
            {
                // SetValues copies each model property whose name matches an entity property onto
                // the tracked sheet, so only changed columns are marked dirty.
                dbContext.Entry(sheet).CurrentValues.SetValues(model);
            }

            // Saving identical values returns 0 changed rows, for example re-saving an unchanged
            // sheet; this is reported as 1 so it still counts as success.
            base.OperationResult = dbContext.SaveChanges();
            if (base.OperationResult == 0)
                base.OperationResult = 1;
        }
        #endregion TimeSheet
        #region Close Attendance

        /// <summary>
        /// Finds the header by its code, overwrites its columns from the model and replaces its
        /// whole detail list with the model's details.
        /// </summary>
        public void ReOpenAttendance(CloseAttendanceModel model)
        {
            var closeAttendance = dbContext.CloseAttendances.Include(p => p.CloseAttendanceDetails).
                SingleOrDefault(p => p.CloseAttendanceCode == model.CloseAttendanceCode);

            dbContext.Entry(closeAttendance).CurrentValues.SetValues(model);



            // The old details are removed before the new ones are added, so the header ends up
            // with only the model's detail rows.
            dbContext.CloseAttendanceDetails.RemoveRange(closeAttendance.CloseAttendanceDetails);

            // Each incoming detail gets the header's code before mapping, so the new entities
            // point at this header.
            model.CloseAttendanceDetail.ForEach(x => x.CloseAttendanceCode = closeAttendance.CloseAttendanceCode);

            var closeAttendanceDetail = Mapper.Map<List<CloseAttendanceDetailModel>, List<CloseAttendanceDetail>>(model.CloseAttendanceDetail);


            dbContext.CloseAttendanceDetails.AddRange(closeAttendanceDetail);

            // Marking the header Modified makes it update every column, even when SetValues found
            // no difference.
            dbContext.Entry(closeAttendance).State = System.Data.Entity.EntityState.Modified;

            dbContext.ChangeTracker.DetectChanges();

            base.OperationResult = dbContext.SaveChanges();
            if (base.OperationResult == 0)
                base.OperationResult = 1;
        }
        /// <summary>
        /// The lookup key is section, period, year and creator, so another user closing the same
        /// section and month gets a separate header.
        /// </summary>
        public void CloseAttendance(CloseAttendanceModel model)
        {

            var closeAttendance = dbContext.CloseAttendances.Include(p => p.CloseAttendanceDetails).
                SingleOrDefault(p => p.SectionCode == model.SectionCode && p.Period == model.Period && p.PYear == model.PYear && p.CreatedBy == model.CreatedBy);
            if (closeAttendance == null)
            {
                closeAttendance = Mapper.Map<CloseAttendanceModel, CloseAttendance>(model);
                dbContext.CloseAttendances.Add(closeAttendance);
            }
            else
            {
                // The stored key, creation date and creator are copied into the model first, so
                // SetValues cannot overwrite them with model values.
                model.CloseAttendanceCode = closeAttendance.CloseAttendanceCode;
                model.CreationDate = closeAttendance.CreationDate;
                model.CreatedBy = closeAttendance.CreatedBy;
                dbContext.Entry(closeAttendance).CurrentValues.SetValues(model);



                dbContext.CloseAttendanceDetails.RemoveRange(closeAttendance.CloseAttendanceDetails);

                model.CloseAttendanceDetail.ForEach(x => x.CloseAttendanceCode = closeAttendance.CloseAttendanceCode);

                var closeAttendanceDetail = Mapper.Map<List<CloseAttendanceDetailModel>, List<CloseAttendanceDetail>>(model.CloseAttendanceDetail);


                dbContext.CloseAttendanceDetails.AddRange(closeAttendanceDetail);

                dbContext.Entry(closeAttendance).State = System.Data.Entity.EntityState.Modified;

                dbContext.ChangeTracker.DetectChanges();
            }


            base.OperationResult = dbContext.SaveChanges();
            if (base.OperationResult == 0)
                base.OperationResult = 1;
        }
        /// <summary>
        /// Returns the employee codes from the detail rows of every close record for the listed
        /// sections in that month and year. It returns an empty list when none exists, and an
        /// employee listed under two matching headers appears twice.
        /// </summary>
        public List<int> GetEmployeeClosedAttandance(List<string> sectionCodes, Int32 year, Int32 month)
        {
            List<int> closed = new List<int>();
            if (dbContext.CloseAttendances.Any(p => sectionCodes.Contains(p.SectionCode) && p.Period == month && p.PYear == year))
            {
                List<int> closeAttendanceCodes = dbContext.CloseAttendances.Where(p => sectionCodes.Contains(p.SectionCode) && p.Period == month && p.PYear == year).Select(p => p.CloseAttendanceCode).ToList();
                closed = dbContext.CloseAttendanceDetails.Where(p => closeAttendanceCodes.Contains(p.CloseAttendanceCode)).Select(p => p.EmployeeCode).ToList();
            }
            return closed;
        }

        /// <summary>
        /// Returns the matching headers with their details loaded through Include, or an empty list
        /// when none match.
        /// </summary>
        public List<CloseAttendanceModel> GetClosedAttandance(List<string> sectionCodes, Int32 year, Int32 month)
        {
            List<CloseAttendanceModel> closed = new List<CloseAttendanceModel>();
            if (dbContext.CloseAttendances.Any(p => sectionCodes.Contains(p.SectionCode) && p.Period == month && p.PYear == year))
            {
                closed = Mapper.Map<List<CloseAttendance>, List<CloseAttendanceModel>>(dbContext.CloseAttendances.Include(x => x.CloseAttendanceDetails).Where(p => sectionCodes.Contains(p.SectionCode) && p.Period == month && p.PYear == year).ToList());
            }
            return closed;
        }
        #endregion

        #region UserModifyAttendance
        /// <summary>
        /// Returns every stored row whose user code is in the list.
        /// </summary>
        public List<UserModifyAttendanceModel> GetUserModifyAttendance(List<Int32> SecurityUserCodes)
        {
            return Mapper.Map<List<UserModifyAttendance>, List<UserModifyAttendanceModel>>(
                dbContext.UserModifyAttendances.Where(p => SecurityUserCodes.Contains(p.SecurityUserCode)).ToList());
        }
        /// <summary>
        /// Inserts or updates the single row keyed by security user code.
        /// </summary>
        public void SaveUserModifyAttendance(UserModifyAttendanceModel model)
        {

            var userModifyAttendance = dbContext.UserModifyAttendances.
                SingleOrDefault(p => p.SecurityUserCode == model.SecurityUserCode);
            if (userModifyAttendance == null)
            {
                userModifyAttendance = Mapper.Map<UserModifyAttendanceModel, UserModifyAttendance>(model);
                dbContext.UserModifyAttendances.Add(userModifyAttendance);
            }
            else
            {
                model.UserModifyAttendanceCode = userModifyAttendance.UserModifyAttendanceCode;
                model.CreationDate = userModifyAttendance.CreationDate;
                model.CreatedBy = userModifyAttendance.CreatedBy;
                // Modification date and modifier are set to the stored creation values copied in
                // just above.
                model.ModificationDate = model.CreationDate;
                model.ModifiedBy = model.CreatedBy;
                dbContext.Entry(userModifyAttendance).CurrentValues.SetValues(model);
                dbContext.Entry(userModifyAttendance).State = System.Data.Entity.EntityState.Modified;

                dbContext.ChangeTracker.DetectChanges();
            }


            base.OperationResult = dbContext.SaveChanges();
            if (base.OperationResult == 0)
                base.OperationResult = 1;
        }

        /// <summary>
        /// Returns the first row for this user; FirstOrDefault gives null to the mapper when the
        /// user has none.
        /// </summary>
        public UserModifyAttendanceModel GetUserModifyAttendance(Int32 SecurityUserCode)
        {
            return Mapper.Map<UserModifyAttendance, UserModifyAttendanceModel>(
                dbContext.UserModifyAttendances.Where(p => p.SecurityUserCode == SecurityUserCode).FirstOrDefault());
        }
        #endregion
    }
}
