/*
 * Manages terms-and-conditions documents and the records of users accepting them, working only on
 * rows where IsRecruitment is false. Add closes the open term before saving the new one, and Edit
 * accepts only a term that is still open, so changes go to the current term. In listings a term
 * counts as editable while it is open and no one has accepted it. Acceptance lookups join through
 * SecurityUser, and one bulk update of login flags goes through Dapper on the inherited connection
 * string instead of the context.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using System.Data.SqlClient;
using System.Linq;
using DALTATOArchitectureBase.Paging;
using Dapper;

namespace BLL.Common
{
    public class TermAndConditionRepository : BaseRepository
    {

        #region Props

        private bool disposed;
        private readonly CommonEntities dbContext;

        #endregion

        #region Constructors

        public TermAndConditionRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region Methods
        
        protected virtual void Dispose(bool disposing)
        {
            // Frees the owned context only on the explicit path; the flag is set either way.
            if (!disposed && disposing)
            {
                dbContext.Dispose();
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public PagingResult<TermAndConditionModel> GetAllTermAndCondition(PagingRequest pagingRequest)
        {
            var terms = dbContext.TermsAndConditions.Where(x=>!x.IsRecruitment).Select(p => new TermAndConditionModel
            {
                TermsAndConditionsId = p.TermsAndConditionsId,
                Subject = p.Subject,
                CreationDate = p.CreationDate,
                Closed = p.Closed
            }).ToPagingResult(pagingRequest);

            // Runs one Any query per item on the page: a term is editable only if it is not closed
            // and no user has accepted it.
            foreach (var item in terms.Items)
            {
                item.CanEdit = !item.Closed && !dbContext.UsersTermsAndConditions.Any(x=>x.TermsAndConditionId == item.TermsAndConditionsId);
            }

            return terms;
        }

        public TermAndConditionModel GetTermAndCondition()
        {
            // FirstOrDefault gives null when no open term exists; when several rows are open, the
            // first one found is used.
            return Mapper.Map<TermsAndCondition, TermAndConditionModel>(dbContext.TermsAndConditions.Where(x => !x.IsRecruitment && !x.Closed).FirstOrDefault());
        }

        public bool HaveOldTermAndCondition()
        {
            return dbContext.TermsAndConditions.Any(x => !x.IsRecruitment && !x.Closed);
        }

        public TermAndConditionModel GetById(int id)
        {
            return Mapper.Map<TermsAndCondition, TermAndConditionModel>(dbContext.TermsAndConditions.Single(p => p.TermsAndConditionsId == id));
        }

        public int Add(TermAndConditionModel model)
        {
            // The open term is marked closed and saved in the same SaveChanges call as the new
            // one, so both changes commit together.
            var oldtc = dbContext.TermsAndConditions.Where(x => !x.IsRecruitment && !x.Closed).FirstOrDefault();
            if (oldtc != null)
            {
                oldtc.Closed = true;
                dbContext.Entry(oldtc).State = EntityState.Modified;
            }
            var tc = Mapper.Map<TermAndConditionModel, TermsAndCondition>(model);
            dbContext.TermsAndConditions.Add(tc);
            OperationResult = dbContext.SaveChanges();
            return tc.TermsAndConditionsId;
        }

        public bool CheckAnyUserUseTermAndCondition(int id)
        {
            return dbContext.UsersTermsAndConditions.Any(x => x.TermsAndConditionId == id);
        }

        public int UpdateIsFirstLoginForAllUser()
        {
            try
            {
                using (IDbConnection db = new SqlConnection(ConnectionString))
                {
                    // Dapper returns the number of rows changed; every user with a code above 1 is
                    // flagged for first login.
                    return db.Execute("Update [SecurityUser] set IsFirstLogin =1 where [SecurityUserCode]>1");
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Edit(TermAndConditionModel model)
        {
            // Single throws unless the id names a term that is open and not for recruitment, so
            // closed terms cannot be edited here.
            var tc = dbContext.TermsAndConditions.Single(p => p.TermsAndConditionsId == model.TermsAndConditionsId && !p.Closed && !p.IsRecruitment);

            // An empty attachment in the model keeps the stored one, since SetValues would
            // otherwise copy the empty value over it.
            if(string.IsNullOrEmpty(model.Attachment) && !string.IsNullOrEmpty(tc.Attachment))
            {
                model.Attachment = tc.Attachment;
            }

            dbContext.Entry(tc).CurrentValues.SetValues(model);
            dbContext.Entry(tc).State = EntityState.Modified;
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public List<SecurityUserModel> GetUserApproveTermAndCondition(int id)
        {
            // The email comes from the acceptance record's ToEmeil, not from the user's own row.
            return dbContext.UsersTermsAndConditions.Where(x => x.TermsAndConditionId == id)
                .Select(p => new SecurityUserModel
            {
                    UserName = p.SecurityUser.UserName,
                    Arabic_Name = p.SecurityUser.Arabic_Name,
                    Name = p.SecurityUser.Name,
                    Email = p.ToEmeil
                }).ToList();
        }

        public int AddUsersTermsAndCondition(UsersTermsAndConditionModel model)
        {
            var usersTC = Mapper.Map<UsersTermsAndConditionModel, UsersTermsAndCondition>(model);
            dbContext.UsersTermsAndConditions.Add(usersTC);
            OperationResult = dbContext.SaveChanges();
            // Returns the saved row count rather than the new key.
            return OperationResult;
        }

        public PagingResult<UsersTermsAndConditionModel> GetUserApproveTermAndConditionForArc(PagingRequest pagingRequest, int userId, int? srchEmpcode)
        {
            // The employees linked to userId, then the users holding those employees, widen the
            // list. For example, user 4 linked to employees 10 and 11, held by users 6 and 7, sees
            // acceptances by users 6, 7 and 4.
            var empCodes = dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == userId).Select(p => p.EmployeeCode).ToList();
            var listSecurityUsersCodes = dbContext.SecurityUsers.Where(p => empCodes.Contains(p.EmployeeCode.Value)).Select(p => p.SecurityUserCode).ToList();
            // With no user for srchEmpcode this is 0, so the employee filter then compares
            // UserCode with 0.
            var empSecurityUserCode = dbContext.SecurityUsers.Where(p => p.EmployeeCode.Value == srchEmpcode).Select(p => p.SecurityUserCode).FirstOrDefault();

            return dbContext.UsersTermsAndConditions.Where(x => listSecurityUsersCodes.Contains(x.UserCode) || x.UserCode == userId)
                .WhereIf(srchEmpcode.HasValue,x=>x.UserCode == empSecurityUserCode)
                .Select(p => new UsersTermsAndConditionModel
                {
                    TermsAndConditionId = p.TermsAndConditionId,
                    UserName = p.SecurityUser.UserName,
                    Name = this.LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,
                    Subject = p.TermsAndCondition.Subject,
                    SendDate = p.SendDate
                }).ToPagingResult(pagingRequest);
        }

        #endregion


    }
}
