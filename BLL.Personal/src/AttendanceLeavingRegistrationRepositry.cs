/*
 * Reads and records web check-in/check-out punches in the WebCheckInOut table with Dapper, opening
 * a new SqlConnection on each call; the PersonalEntities context is created in the constructor and
 * released by Dispose. Listing returns the punches added by one user within an optional date
 * window, left-joined to employee names. Registering first fills derived fields on the model, then
 * returns -1 without writing if an identical punch already exists, otherwise inserts it and
 * returns 0. The generic add, edit, delete and get-all members throw NotSupportedException, and
 * GetById returns null.
 */
using DAL.Personal;
using Models.Attendance;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using BLL.Base;
using Models.Base;
using Dapper;
using System.Data;
using System.Text;
using DALTATO.Utilities;
using Models.Personal;
using BLL.Common;

 namespace BLL.Personal
   
{  public class AttendanceLeavingRegistrationRepositry : BaseRepository ,IRepository<TimeCheckInOutPureDataModel, int>
    {
        /// <summary>
        /// Guards Dispose so a repeated call does not dispose the context a second time.
        /// </summary>
        private bool _disposed;
        private readonly PersonalEntities _dbContext;
        public AttendanceLeavingRegistrationRepositry(string connectionString,Languages language)
            : base(connectionString, language)
        {
            _dbContext = new PersonalEntities(connectionString);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            // Set on every call, including when disposing is false and the context is left alone.
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public int Add(TimeCheckInOutPureDataModel model)
        {
            throw new NotSupportedException();
        }

        public void Delete(int id)
        {
            throw new NotSupportedException();
        }

        public void Edit(TimeCheckInOutPureDataModel model)
        {
            throw new NotSupportedException();
        }

        public List<TimeCheckInOutPureDataModel> GettimeCheckInOutPureDataByEmployeeCode(int? userCode,
            DateTime? SrcFromDate,
            DateTime? SrcToDate)
        {
            List<TimeCheckInOutPureDataModel> returnValue = new List<TimeCheckInOutPureDataModel>();
            using (IDbConnection ctx = new SqlConnection(base.ConnectionString))
            {
                StringBuilder queryParams = new StringBuilder();
                queryParams.AppendLine("select  tim.EmployeeCode ,tim.MyTime,CAST(tim.MyDate AS DATE)as MyDate,tim.MDT,tim.InOut,");
                queryParams.AppendLine(" emp.Arabic_Name as EmployeeNameAr , emp.Name as EmployeeNameEn");
                queryParams.AppendLine(" from  WebCheckInOut as tim");
                queryParams.AppendLine("left Join Employees emp on emp.EmployeeCode = tim.EmployeeCode");
                // Filters on AddBy, the user who entered the punch, not on EmployeeCode. Under
                // default SQL null comparison, a null userCode matches no row, so the list comes
                // back empty.
                queryParams.AppendLine("where tim.AddBy=@userCode and   ");
                // Coalesce makes each bound optional. The lower bound compares the full datetime,
                // but the upper bound compares dates only, so a SrcToDate of the 5th at 08:00
                // still includes a punch on the 5th at 23:00.
                queryParams.AppendLine("tim.MyDate >= coalesce(@SrcFromDate,tim.MyDate) and CAST(tim.MyDate AS DATE) <= coalesce(CAST(@SrcToDate AS DATE),CAST(tim.MyDate AS DATE)) ");
                queryParams.AppendLine("ORDER BY MyDate;");
                var attendace = ctx.Query<TimeCheckInOutPureDataModel>(
                    queryParams.ToString(), new
                    {
                        languageId = (int)LanguageId,
                        userCode = userCode,
                        SrcFromDate,
                        SrcToDate
                    }).ToList();
                returnValue.AddRange(attendace);
            }
            return returnValue;
        }

        public TimeCheckInOutPureDataModel GetById(int id)
        {
            return null;
        }

        /// <summary>
        /// Returns -1 for a duplicate, which is the only path that sets OperationResult, and 0
        /// after a successful insert.
        /// </summary>
        public int AttendanceLeavingRegistrationToday(TimeCheckInOutPureDataModel model)
        {
            ConfigParameterRepository configParameterRepository = new ConfigParameterRepository(base.ConnectionString, 0);
            // Every punch is stamped with the machine number stored under the "MachineNumber"
            // config key.
            model.MachineNumber = configParameterRepository.GetById("MachineNumber").ConfigValue;

            // A null MyDate becomes DateTime.MinValue here, so the text, Hijri date and time all
            // describe 01/01/0001 00:00.
            model.CHECKTIMEText = model.MyDate.GetValueOrDefault().ToString("dd/MM/yyyy HH:mm");
            model.MyDateHijri = DateTimeUtilities.ConvertDateToHijri(model.MyDate.GetValueOrDefault(), DateTimeUtilities.HijriTypeVal);
            model.MyTime = model.MyDate.GetValueOrDefault().ToString("HH:mm:ss");
            try
             {
                 using (IDbConnection ctx = new SqlConnection(ConnectionString))
                 {
                    // Treats a punch as a duplicate only when employee, direction and timestamp
                    // all match exactly, so the same punch one second later is inserted.
                    var isExestLeaving =
                        ctx.Query<int>(@"SELECT * from dbo.WebCheckInOut where EmployeeCode = @employeeCode and InOut = @inOut and MyDate =@myDate ",
                            new
                            {
                                employeeCode = model.EmployeeCode,
                                inOut = model.InOut,
                                myDate = model.MyDate.GetValueOrDefault()
                            })
                        .Count();

                    if (isExestLeaving > 0)
                    {
                        OperationResult = -1;
                        return OperationResult;
                    }

                     // Dapper binds the values from the model's properties by name. AddBy, AddDate
                     // and MDT are taken as the caller supplied them, since this method does not
                     // set them.
                     ctx.Execute(
                         @"INSERT INTO dbo.WebCheckInOut (EmployeeCode ,CHECKTIMEText ,MyDate,MyDateHijri,MyTime,InOut,MachineNumber,AddBy,AddDate,MDT)
                                            VALUES(@EmployeeCode,@CHECKTIMEText,@MyDate,@MyDateHijri,@MyTime,@InOut,@MachineNumber,@AddBy,@AddDate,@MDT)",
                         model);

                }
             }
             catch (Exception)
             {
                 throw;
             }
            return 0;
        }

        public List<TimeCheckInOutPureDataModel> GetAll()
        {
            throw new NotSupportedException();
        }

    }
}
