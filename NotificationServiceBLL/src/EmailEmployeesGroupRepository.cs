using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using NotificationServiceDAL;
using NotificationServiceModels;
using System.Data.Entity;



namespace NotificationServiceBLL
{
    /// <summary>
    ///     EmailEmployeesGroup Repository
    /// </summary>
    public class EmailEmployeesGroupRepository : BaseRepository
    {
        private bool disposed;
        private readonly NotificationEntities dbContext;

        public EmailEmployeesGroupRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new NotificationEntities(connectionString);
        }
   
        /// <summary>
        ///     Dispose the DBContext
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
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
            Dispose(true);

            GC.SuppressFinalize(this);

        }

        /// <summary>
        ///     Return EmailEmployeesGroup objects.
        /// </summary>
        /// <returns></returns>
        public List<EmailEmployeesGroupModel> GetByIdz(List<int> idz)
        {
            return Mapper.Map<List<EmailEmployeesGroup>, List<EmailEmployeesGroupModel>>(dbContext.EmailEmployeesGroup.Where(p => idz.Contains(p.EmailEmployeesGroupId)).ToList());
        }

        /// <summary>
        ///     Return EmailEmployeesGroup objects.
        /// </summary>
        /// <returns></returns>
        public List<EmailEmployeesGroupModel> GetAll()
        {
            return Mapper.Map<List<EmailEmployeesGroup>, List<EmailEmployeesGroupModel>>(dbContext.EmailEmployeesGroup.ToList());
        }

        /// <summary>
        ///     Returns EmailEmployeesGroup object that match passed id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EmailEmployeesGroupModel GetById(int id)
        {
            return Mapper.Map<EmailEmployeesGroup, EmailEmployeesGroupModel>(dbContext.EmailEmployeesGroup.Single(p => p.EmailEmployeesGroupId == id));
        }

        /// <summary>
        /// Add new EmailEmployeesGroup
        /// </summary>
        /// <param name="model"></param>
        public Int32 Add(EmailEmployeesGroupModel model)
        {
            var entity = Mapper.Map<EmailEmployeesGroupModel, EmailEmployeesGroup>(model);
            dbContext.EmailEmployeesGroup.Add(entity);
            OperationResult = dbContext.SaveChanges();
            return entity.EmailEmployeesGroupId;
        }

        /// <summary>
        /// Update EmailEmployeesGroup by passed model.
        /// </summary>
        /// <param name="model"></param>
        public void Edit(EmailEmployeesGroupModel model)
        {

            var employeesGroup = dbContext.EmailEmployeesGroup.Include(p => p.EmailEmployeesGroupDetails).Single(p => p.EmailEmployeesGroupId == model.EmailEmployeesGroupId);
            dbContext.Entry(employeesGroup).CurrentValues.SetValues(model);

            dbContext.EmailEmployeesGroupDetails.RemoveRange(employeesGroup.EmailEmployeesGroupDetails.Where(p => p.EmailEmployeeGroupId == model.EmailEmployeesGroupId));
            foreach (var r in model.EmailEmployeesGroupDetails)
            {
                var c = Mapper.Map<EmailEmployeesGroupDetailsModel, EmailEmployeesGroupDetails>(r);
                employeesGroup.EmailEmployeesGroupDetails.Add(c);

            }

            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)//discard the message and save only.
            {
                OperationResult = 1;
            }
        }

        /// <summary>
        /// Delete EmailEmployeesGroup.
        /// </summary>
        /// <param name="id"></param>
        public void Delete(int id)
        {
            var employeesGroup = dbContext.EmailEmployeesGroup.Include(p => p.EmailEmployeesGroupDetails).Single(p => p.EmailEmployeesGroupId == id);

            dbContext.EmailEmployeesGroupDetails.RemoveRange(employeesGroup.EmailEmployeesGroupDetails);

            
            dbContext.EmailEmployeesGroup.Remove(employeesGroup);


            OperationResult = dbContext.SaveChanges();
        }


        public List<EmailEmployeesGroupDetailsModel> GetEmailEmployeesGroupDetails(int emailEmployeesGroupId, List<string> sectionCode, byte employeeType)
        {
            var lstGroupEmployeesId = dbContext.EmailEmployeesGroupDetails.Where(p => p.EmailEmployeeGroupId == emailEmployeesGroupId).Select(p => p.EmployeeCode).ToList();
            var lstGroupOldEmployeesId = dbContext.EmailEmployeesGroupDetails.Where(p => p.EmailEmployeeGroupId != emailEmployeesGroupId).Select(p => p.EmployeeCode).ToList();
            if (sectionCode == null)
            {
                sectionCode = new List<string>();
            }

            var employeesTypes = new List<byte>();
            if (employeeType == 1)
            {
                employeesTypes.Add(1);
            }
            else if (employeeType == 0)
            {
                employeesTypes.Add(0);
            }
            return dbContext.Employees.Where(p => !lstGroupOldEmployeesId.Contains(p.EmployeeCode)).Where(
                p => sectionCode.Count == 0 || sectionCode.Contains(p.SectionCode)).Where(p => p.Active == 1 || p.Active == 3)
                .Where(p => employeesTypes.Count == 0 || employeesTypes.Contains(p.EmployeeType.Value))
                .Select(p => new
                    EmailEmployeesGroupDetailsModel
                {
                    EmployeeCode = p.EmployeeCode,
                    EmployeeName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                    EMail = p.EMail,
                    IsSelected = lstGroupEmployeesId.Contains(p.EmployeeCode)
                }
                    ).ToList();

        }



        public List<int> GetEmailGroupEmployees(int emailEmployeesGroupId, List<int> empCodes)
        {
            return dbContext.EmailEmployeesGroupDetails.Where(p => p.EmailEmployeeGroupId == emailEmployeesGroupId).Where(p => empCodes.Contains(p.EmployeeCode)).Select(p => p.EmployeeCode).ToList();
        }

        public List<string> GetEmailGroupSections(int emailEmployeesGroupId)
        {
            var empCodes = dbContext.EmailEmployeesGroupDetails.Where(p => p.EmailEmployeeGroupId == emailEmployeesGroupId).Select(p => p.EmployeeCode).ToList();
            return dbContext.Employees.Where(x => empCodes.Contains(x.EmployeeCode)).Select(p => p.SectionCode).Distinct().ToList();
        }
        public static List<LookupModel> GetEmployeesTypes()
        {
            return
                new List<LookupModel>
                {
                    new LookupModel {LookupCode = 0, LookupName = NotificationServiceModels.Resources.EmailEmployeesGroupRes.PermanentLabel},
                    new LookupModel {LookupCode = 1, LookupName = NotificationServiceModels.Resources.EmailEmployeesGroupRes.CasualLabel},
                     new LookupModel {LookupCode = 2, LookupName = NotificationServiceModels.Resources.EmailEmployeesGroupRes.AllEmployeeLabel}
                };
        }
    }
}
