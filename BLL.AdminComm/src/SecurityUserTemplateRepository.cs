/*
 * Reads and saves which users and security groups hold privileges on message templates, where
 * templates are keyed by a transaction template code and an email template type code. It works
 * through one AdminCommEntities context that each instance creates and owns. The read methods load
 * grant codes into memory and build view models whose IsSelected flag records whether a code
 * appears among those grants. Names are taken in Arabic or English according to the inherited
 * LanguageId. The save methods replace grants: they remove the matching rows, queue the new ones
 * and write both in one SaveChanges call, storing its result in the inherited OperationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using Models.Common;

namespace BLL.AdminComm
{
    /// <summary>
    /// Every method shares the one context, so an instance should not be used after Dispose;
    /// nothing here checks _disposed before a query.
    /// </summary>
    public class SecurityUserTemplateRepository : BaseRepository
    {
        /// <summary>
        /// Ensures the context is disposed at most once when Dispose is called repeatedly.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Created from the same connection string passed to the base class; every query and save
        /// in this class goes through it.
        /// </summary>
        private readonly AdminCommEntities _dbContext;
        public SecurityUserTemplateRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// Releases the context only on the disposing path; the flag is set on either path, so a
        /// later Dispose(true) will not dispose the context.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed) { if (disposing) { _dbContext.Dispose(); } }
            _disposed = true;
        }

        /// <summary>
        /// Suppressing finalization after disposing lets the runtime skip any finalizer on this
        /// object.
        /// </summary>
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }


        /// <summary>
        /// عرض قائمة الموظفين التي تمتلك صلاحية على نوع الرسالة المحدد
        /// </summary>
        /// <param name="lstUsers">قائمة الموظفين</param>
        /// <param name="transactionTemplateCode">كود نوع الرسالة</param>
        /// <param name="emailTemplateTypeCode">كود نموذج الرسالة</param>
        /// <returns>قائمة بالموظفين </returns>
        public List<SecurityUserTemplateModel> GetUserTemplatePrivilage(List<SecurityUserModel> lstUsers, int transactionTemplateCode, int emailTemplateTypeCode)
        {
            var userEmailTemplateLst = new List<SecurityUserTemplateModel>();
            // The grant codes for this template pair are loaded once, so the loop below tests
            // membership in memory instead of querying once per user.
            var lstSecurityUserTemplate = _dbContext.AC_SecurityUserTemplate.Where(
                p => p.TransactionTemplateCode == transactionTemplateCode && p.EmailTemplateTypeCode == emailTemplateTypeCode).Select(p => p.SecurityUserCode).ToList();

            // Every input user appears once in the result, in input order, whether or not they
            // hold the grant; an empty input gives an empty list.
            foreach (var userModel in lstUsers)
            {
                userEmailTemplateLst.Add(new SecurityUserTemplateModel
                {
                    TransactionTemplateCode = transactionTemplateCode,
                    EmailTemplateTypeCode = emailTemplateTypeCode,
                    SecurityUserCode = userModel.SecurityUserCode ?? 0,
                    SecurityUserName = LanguageId == Languages.Arabic ? userModel.Arabic_Name : userModel.Name,
                    IsSelected = lstSecurityUserTemplate.Contains(userModel.SecurityUserCode ?? 0)
                });
            }
            return userEmailTemplateLst;
        }

        /// <summary>
        /// عرض قائمة رسائل النصوص للوريد الحاصل علي صلاحية ع هذا النوع
        /// 
        /// </summary>
        /// 118
        /// <param name="groupId"></param>
        /// <param name="userId"></param>
        /// <returns>قائمة بالنماذج </returns>
        public List<SecurityUserTemplateModel> GetUserTransactionContent(int groupId, int? userId)
        {
            var userEmailTemplateLst = new List<SecurityUserTemplateModel>();
            // Only templates whose type code is 118 are offered; each one appears in the result
            // whether granted or not.
            var lstTransactionTemplateA = _dbContext.AC_TransactionTemplate.Where(p => p.EmailTemplateTypeCode == 118).ToList();
            var lstGroupSecurityUserTemplate = _dbContext.AC_SecurityGroupTemplate.Where(
                p => p.SecurityGroupCode == groupId).Select(p => p.TransactionTemplateCode).ToList();
            var lstSecurityUserTemplate = _dbContext.AC_SecurityUserTemplate.Where(
                p => p.SecurityUserCode == userId).Select(p => p.TransactionTemplateCode).ToList();
            // Direct user grants and the group's grants are merged, so a template granted either
            // way is marked selected; duplicates only matter to the Contains test, which ignores
            // them.
            lstSecurityUserTemplate.AddRange(lstGroupSecurityUserTemplate);

            // Example: user grants {5}, group grants {7}, templates 5, 7 and 9 of this type give
            // IsSelected true, true and false.
            foreach (var userModel in lstTransactionTemplateA)
            {
                userEmailTemplateLst.Add(new SecurityUserTemplateModel
                {
                    TransactionTemplateCode = userModel.TransactionTemplateCode,
                    EmailTemplateTypeCode = userModel.EmailTemplateTypeCode,
                    EmailTemplateName = LanguageId == Languages.Arabic ? userModel.Arabic_Name : userModel.Name,
                    IsSelected = lstSecurityUserTemplate.Contains(userModel.TransactionTemplateCode)
                });
            }
            return userEmailTemplateLst;
        }

        /// <summary>
        /// عرض قائمة رسائل النصوص للوريد الحاصل علي صلاحية ع هذا النوع
        /// 
        /// </summary>
        /// 119
        /// <param name="groupId"></param>
        /// <param name="userId"></param>
        /// <returns>قائمة بالنماذج </returns>
        public List<SecurityUserTemplateModel> GetUserReplayContent(int groupId, int? userId)
        {
            var userEmailTemplateLst = new List<SecurityUserTemplateModel>();
            // Same procedure as GetUserTransactionContent, but limited to templates whose type
            // code is 119.
            var lstTransactionTemplateA = _dbContext.AC_TransactionTemplate.Where(p => p.EmailTemplateTypeCode == 119).ToList();
            var lstGroupSecurityUserTemplate = _dbContext.AC_SecurityGroupTemplate.Where(
                p => p.SecurityGroupCode == groupId).Select(p => p.TransactionTemplateCode).ToList();
            var lstSecurityUserTemplate = _dbContext.AC_SecurityUserTemplate.Where(
                p => p.SecurityUserCode == userId).Select(p => p.TransactionTemplateCode).ToList();
            lstSecurityUserTemplate.AddRange(lstGroupSecurityUserTemplate);

            foreach (var userModel in lstTransactionTemplateA)
            {
                userEmailTemplateLst.Add(new SecurityUserTemplateModel
                {
                    TransactionTemplateCode = userModel.TransactionTemplateCode,
                    EmailTemplateTypeCode = userModel.EmailTemplateTypeCode,
                    EmailTemplateName = LanguageId == Languages.Arabic ? userModel.Arabic_Name : userModel.Name,
                    IsSelected = lstSecurityUserTemplate.Contains(userModel.TransactionTemplateCode)
                });
            }
            return userEmailTemplateLst;
        }



        /// <summary>
        /// حفظ صلاحيات الموظفين
        /// </summary>
        /// <param name="userTransactionTemplateLst">قائمة الموظفين والنماذج التي لديهم صلاحية عليها</param>
        public void SaveUserTemplatePrivilege(List<SecurityUserTemplateModel> userTransactionTemplateLst)
        {
            // The list must hold at least one item; an empty list throws on this index. The pair
            // taken from the first item decides which existing rows are removed.
            var emailTemplateTypeCode = userTransactionTemplateLst[0].EmailTemplateTypeCode;
            var transactionTemplateCode = userTransactionTemplateLst[0].TransactionTemplateCode;
            // The removal is only queued here; it and the additions below are written together by
            // the one SaveChanges call at the end.
            _dbContext.AC_SecurityUserTemplate.RemoveRange(_dbContext.AC_SecurityUserTemplate.Where(
                p => p.EmailTemplateTypeCode == emailTemplateTypeCode && p.TransactionTemplateCode == transactionTemplateCode));
            foreach (var securityUserTemplateModel in userTransactionTemplateLst)
            {
                // Copying into a fresh model means only the three key codes reach the mapped
                // entity; other fields on the incoming model are ignored.
                var userTemplateModel = Mapper.Map<SecurityUserTemplateModel, AC_SecurityUserTemplate>(
                    new SecurityUserTemplateModel
                    {
                        TransactionTemplateCode = securityUserTemplateModel.TransactionTemplateCode,
                        EmailTemplateTypeCode = securityUserTemplateModel.EmailTemplateTypeCode,
                        SecurityUserCode = securityUserTemplateModel.SecurityUserCode,
                    });
                _dbContext.AC_SecurityUserTemplate.Add(userTemplateModel);
            }

            // SaveChanges returns the number of entries written, so removing 3 rows and adding 2
            // stores 5 here.
            OperationResult = _dbContext.SaveChanges();
        }


        /// <summary>
        /// حفظ صلاحيات الموظفين
        /// </summary>
        /// <param name="userCode">كود الموظف التي سنمنحه الصلاحية</param>
        public void SaveUserAdminTemplatePrivilege(int userCode, List<SecurityUserTemplateModel> userEmailTemplateLst)
        {
            // Removes every template grant this user holds, across all types and templates, not
            // just those in the new list.
            _dbContext.AC_SecurityUserTemplate.RemoveRange(_dbContext.AC_SecurityUserTemplate.Where(
                p => userCode == p.SecurityUserCode));
            // A null list leaves the user with no template grants once the removal is saved.
            if (userEmailTemplateLst != null)
            {
                foreach (var securityUserTemplateModel in userEmailTemplateLst)
                {
                    // The user code comes from the parameter, not from the list items, so every
                    // added row belongs to this user.
                    var userTemplateModel = Mapper.Map<SecurityUserTemplateModel, AC_SecurityUserTemplate>(
                        new SecurityUserTemplateModel
                        {
                            TransactionTemplateCode = securityUserTemplateModel.TransactionTemplateCode,
                            EmailTemplateTypeCode = securityUserTemplateModel.EmailTemplateTypeCode,
                            SecurityUserCode = userCode,
                        });
                    _dbContext.AC_SecurityUserTemplate.Add(userTemplateModel);
                }
            }

            OperationResult = _dbContext.SaveChanges();
        }

        /// <summary>
        /// حفظ صلاحيات المجموعة
        /// </summary>
        /// <param name="groupCode">كود المجموعة التي سنمنحها الصلاحية</param>
        public void SavGroupAdminTemplatePrivilege(int groupCode, List<SecurityUserTemplateModel> groupEmailTemplateLst)
        {
            // Removes every template grant of this group before the new set is added, so the list
            // fully replaces the group's previous grants.
            _dbContext.AC_SecurityGroupTemplate.RemoveRange(_dbContext.AC_SecurityGroupTemplate.Where(
                p => groupCode == p.SecurityGroupCode));

            // A null list clears the group's grants, and the removal is still saved below.
            if (groupEmailTemplateLst != null)
            {
                foreach (var securityGroupTemplateModel in groupEmailTemplateLst)
                {
                    // Each item is copied into a group model whose group code is the parameter, so
                    // codes carried by the list items are not used.
                    var userTemplateModel = Mapper.Map<SecurityGroupTemplateModel, AC_SecurityGroupTemplate>(
                        new SecurityGroupTemplateModel
                        {
                            TransactionTemplateCode = securityGroupTemplateModel.TransactionTemplateCode,
                            EmailTemplateTypeCode = securityGroupTemplateModel.EmailTemplateTypeCode,
                            SecurityGroupCode = groupCode,
                        });
                    _dbContext.AC_SecurityGroupTemplate.Add(userTemplateModel);
                }
            }


            // The removals and additions are written together; OperationResult holds the number of
            // entries written.
            OperationResult = _dbContext.SaveChanges();
        }
        /// <summary>
        /// عرض قائمة الموظفين التي تمتلك صلاحية على نوع الرسالة المحدد
        /// </summary>
        /// <param name="transactionTemplateCode">كود نوع الرسالة</param>
        /// <param name="emailTemplateTypeCode">كود نموذج الرسالة</param>
        /// <returns>قائمة بالموظفين </returns>
        public List<SecurityUserTemplateModel> GetUserUserTemplateForLog(int transactionTemplateCode, int emailTemplateTypeCode)
        {
            // Uses the same filter as GetSecurityUserListByTemplateCode, returning every grant row
            // for the pair mapped to models.
            return Mapper.Map<List<AC_SecurityUserTemplate>, List<SecurityUserTemplateModel>>(_dbContext.AC_SecurityUserTemplate.Where(
                p => p.EmailTemplateTypeCode == emailTemplateTypeCode && p.TransactionTemplateCode == transactionTemplateCode).ToList());
        }

        /// <summary>
        /// عرض صلاحية الموظف على نماذج الرسائل
        /// </summary>
        /// <param name="usersId"> الموظف</param>
        /// <returns>صلاحية الموظف </returns>
        public SecurityUserTemplateModel GetUserEmailTemplateForLog(int usersId)
        {
            // Only the first row for this user is returned; the query has no ordering, so which
            // row comes back when a user has several is not fixed.
            return Mapper.Map<AC_SecurityUserTemplate, SecurityUserTemplateModel>(_dbContext.AC_SecurityUserTemplate.Where(
                p => usersId == p.SecurityUserCode).FirstOrDefault());
        }

        /// <summary>
        /// عرض صلاحية المجموعة على نماذج الرسائل
        /// </summary>
        /// <param name="usersId"> كود المجموعة</param>
        /// <returns>صلاحية المجموعة </returns>
        public SecurityGroupTemplateModel GetGroupEmailTemplateForLog(int usersId)
        {
            // The usersId parameter is compared with SecurityGroupCode, so it must hold a group
            // code; as above, only one unordered row is returned.
            return Mapper.Map<AC_SecurityGroupTemplate, SecurityGroupTemplateModel>(_dbContext.AC_SecurityGroupTemplate.Where(
                p => usersId == p.SecurityGroupCode).FirstOrDefault());
        }

        /// <summary>
        /// عرض قائمة الموظفين التي تمتلك صلاحية على نوع الرسالة المحدد
        /// </summary>
        /// <param name="transactionTemplateCode">كود نوع الرسالة</param>
        /// <param name="emailTemplateTypeCode">كود نموذج الرسالة</param>
        /// <returns>قائمة بالموظفين </returns>
        public List<SecurityUserTemplateModel> GetSecurityUserListByTemplateCode(int transactionTemplateCode, int emailTemplateTypeCode)
        {
            return Mapper.Map<List<AC_SecurityUserTemplate>, List<SecurityUserTemplateModel>>(_dbContext.AC_SecurityUserTemplate.Where(
                p => p.TransactionTemplateCode == transactionTemplateCode && p.EmailTemplateTypeCode == emailTemplateTypeCode).ToList());
        }

        /// <summary>
        /// عرض قائمة رسائل النصوص التي يمتلك الموظف صلاحية عليها
        /// </summary>
        /// <returns>قائمة بالنماذج </returns>
        public List<TransactionTemplateModel> GetEmailTemplateByTypeAndUserPrivilege(int? emailTemplateTypeCode, int userCode)
        {
            // If no user has this code, FirstOrDefault yields the column's default value, and the
            // group query below then matches groups with that value.
            var securityGroupCode = _dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userCode).Select(p => p.SecurityGroupCode).FirstOrDefault();
            var transactionTemplateCodes = _dbContext.AC_SecurityUserTemplate.Where(p => p.SecurityUserCode == userCode && (emailTemplateTypeCode == null || p.EmailTemplateTypeCode == emailTemplateTypeCode)).Select(p => p.TransactionTemplateCode).ToList();
            var transactionTemplateCodesgroup = _dbContext.AC_SecurityGroupTemplate.Where(p => p.SecurityGroupCode == securityGroupCode && (emailTemplateTypeCode == null || p.EmailTemplateTypeCode == emailTemplateTypeCode)).Select(p => p.TransactionTemplateCode).ToList();
            transactionTemplateCodes.AddRange(transactionTemplateCodesgroup);
            // Group and user grants are merged into one list before filtering; duplicates do no
            // harm because Contains is only used as a membership test. A null type code skips the
            // type filter on templates and on the two grant queries above.
            return _dbContext.AC_TransactionTemplate.Where(p => (emailTemplateTypeCode == null || p.EmailTemplateTypeCode == emailTemplateTypeCode)).Where(p => transactionTemplateCodes.Contains(p.TransactionTemplateCode)).Select(s => new TransactionTemplateModel
            {
                TransactionTemplateCode = s.TransactionTemplateCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// عرض قائمة رسائل النصوص حسب النوع
        /// </summary>
        /// <returns>قائمة بالنماذج </returns>
        public List<TransactionTemplateModel> GetAllTransactionTemplateByType(int? emailTemplateTypeCode)
        {
            // A null type code disables the filter and returns every template; otherwise only
            // templates of that type are returned.
            return _dbContext.AC_TransactionTemplate.Where(p => (emailTemplateTypeCode == null || p.EmailTemplateTypeCode == emailTemplateTypeCode)).Select(s => new TransactionTemplateModel
            {
                TransactionTemplateCode = s.TransactionTemplateCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public TransactionTemplateModel GetTransactionTemplateDefaultByType(int emailTemplateTypeCode)
        {
            // Only the code and the two names are copied into each model; the list is materialized
            // before the selection below.
            var transactionTemplateLst = _dbContext.AC_TransactionTemplate.Where(p => p.EmailTemplateTypeCode == emailTemplateTypeCode).Select(s => new TransactionTemplateModel
            {
                TransactionTemplateCode = s.TransactionTemplateCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
            // Returns the first entry whose IsDefault is true, otherwise the first entry, or null
            // when the type has no templates.
            return transactionTemplateLst.Where(p => p.IsDefault).FirstOrDefault() ?? transactionTemplateLst.FirstOrDefault();
        }

    }
}
