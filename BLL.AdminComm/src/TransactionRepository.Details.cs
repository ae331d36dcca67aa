/*
 * Reads transactions and their history from the entity context for detail views, current-status
 * lookups, serial checks and a paged archive search. Each query builds its models inside the
 * database query. Each localized name comes from the Arabic or the plain Name column of a related
 * lookup row, chosen by LanguageId. Two lookups read only the history row with the latest
 * ChangeDate. The archive search first picks a scope from the caller's authorities, narrows the
 * transaction set to it, then applies optional filters, then sorts and pages the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using BLL.Base;
using Models.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Common;
using DALTATOArchitectureBase.Paging;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>
    {
        /// <summary>
        /// Returns the AuthorityExportCode of the history row with the latest ChangeDate for this
        /// transaction.
        /// </summary>
        public int PendingAuthorityCode(int transactionCode)
        {
            // Because the projection is int?, FirstOrDefault yields null both when the transaction
            // has no history rows and when the latest row has no export code.
            int? PendingAuthorityCode = dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transactionCode)
                .OrderByDescending(p => p.ChangeDate).Select(p => p.AuthorityExportCode).FirstOrDefault();
            if (PendingAuthorityCode != null)
            {
                return PendingAuthorityCode.GetValueOrDefault();
            }

            // Both null cases from above end here as 0.
            return 0;
        }

        /// <summary>
        /// Builds the full detail model, including audit fields, the category name, the Hijri date,
        /// the file list and the linked authorities, all in one query.
        /// </summary>
        public TransactionModel GetTransactionDetail(int id)
        {
            // Single throws when no transaction has this code, so callers must pass an existing
            // code. IsTransactionHasMultiLocation is true as soon as one AC_TransactionLocations
            // row exists.
            return dbContext.AC_Transaction.Where(p => p.TransactionCode == id).Select(p => new TransactionModel
            {
                TransactionCode = p.TransactionCode,
                TransactionSerial = p.TransactionSerial,
                TransactionYear = p.TransactionYear,
                AuthoritySerial = p.AuthoritySerial,
                TransactionDate = p.TransactionDate,
                PriorityDegreeCode = p.PriorityDegreeCode,
                BodyConfidentialityDegree = p.BodyConfidentialityDegree,
                ConfidentialityDegree = p.ConfidentialityDegree,
                AuthorityName = (LanguageId == Languages.Arabic) ? p.AC_AuthorityRelease.Arabic_Name : p.AC_AuthorityRelease.Name,
                Subject = p.Subject,
                PriorityDegreeName = (LanguageId == Languages.Arabic) ? p.AC_PriorityDegree.Arabic_Name : p.AC_PriorityDegree.Name,
                TransactionCategoryName =
                    (LanguageId == Languages.Arabic) ? p.AC_TransactionCategory.Arabic_Name : p.AC_TransactionCategory.Name,
                TransactionStatusCode = p.TransactionStatusCode,
                AuthorityCode = p.AuthorityCode,
                Body = p.Body,
                AuthorityContent = p.AuthorityContent,
                TransactionTemplateCode = p.TransactionTemplateCode,
                TransactionFiles = p.AC_TransactionFiles.Select(x => new TransactionFileModel
                {
                    TransactionFileCode = x.TransactionFileCode,
                    TransactionCode = x.TransactionCode,
                    FilePath = x.FilePath,
                }).ToList(),
                TransactionDateHijri = p.TransactionDateHijri,
                TransactionStatusName = (LanguageId == Languages.Arabic) ? p.AC_TransactionStatus.Arabic_Name : p.AC_TransactionStatus.Name,
                CreatedBy = p.CreatedBy,
                CreationDate = p.CreationDate,
                CreationDateHijri = p.CreationDateHijri,
                CreatedByName = (LanguageId == Languages.Arabic) ? p.SecurityUserCreate.Arabic_Name : p.SecurityUserCreate.Name,
                ModifiedBy = p.ModifiedBy,
                ModificationDate = p.ModificationDate,
                ModificationDateHijri = p.ModificationDateHijri,
                ModifiedByName = (LanguageId == Languages.Arabic) ? p.SecurityUserModify.Arabic_Name : p.SecurityUserModify.Name,
                IsExternal = p.IsExternal,
                LocationCode = p.LocationCode,
                EmpTransactionCode = p.EmpTransactionCode,
                TransactionAuthorities = p.AC_TransactionAuthorities.Select(x => new TransactionAuthorityModel
                {
                    AuthorityCode = x.AuthorityCode,
                    NeedReply = x.NeedReply
                }).ToList(),
                IsTransactionHasMultiLocation = p.AC_TransactionLocations.Any()
            }).Single();
        }
        /// <summary>
        /// Lighter form of GetTransactionDetail: it leaves out the category name, the transaction
        /// Hijri date and the created/modified audit fields. It keeps the files, the authorities
        /// and the multi-location flag, and it also throws through Single on an unknown code.
        /// </summary>
        public TransactionModel GetTransactionMinDetail(int id)
        {
            return dbContext.AC_Transaction.Where(p => p.TransactionCode == id).Select(p => new TransactionModel
            {
                TransactionCode = p.TransactionCode,
                TransactionSerial = p.TransactionSerial,
                TransactionYear = p.TransactionYear,
                AuthoritySerial = p.AuthoritySerial,
                TransactionDate = p.TransactionDate,
                PriorityDegreeCode = p.PriorityDegreeCode,
                BodyConfidentialityDegree = p.BodyConfidentialityDegree,
                ConfidentialityDegree = p.ConfidentialityDegree,
                Subject = p.Subject,
                AuthorityName = (LanguageId == Languages.Arabic) ? p.AC_AuthorityRelease.Arabic_Name : p.AC_AuthorityRelease.Name,
                PriorityDegreeName = (LanguageId == Languages.Arabic) ? p.AC_PriorityDegree.Arabic_Name : p.AC_PriorityDegree.Name,
                LocationCode = p.LocationCode,
                TransactionStatusCode = p.TransactionStatusCode,
                IsExternal = p.IsExternal,
                AuthorityCode = p.AuthorityCode,

                TransactionStatusName = (LanguageId == Languages.Arabic) ? p.AC_TransactionStatus.Arabic_Name : p.AC_TransactionStatus.Name,
                Body = p.Body, AuthorityContent = p.AuthorityContent,
                TransactionTemplateCode = p.TransactionTemplateCode,
                TransactionFiles = p.AC_TransactionFiles.Select(x => new TransactionFileModel
                {
                    TransactionFileCode = x.TransactionFileCode,
                    TransactionCode = x.TransactionCode,
                    FilePath = x.FilePath,
                }).ToList(),
                EmpTransactionCode = p.EmpTransactionCode,
                TransactionAuthorities = p.AC_TransactionAuthorities.Select(x => new TransactionAuthorityModel
                {
                    AuthorityCode = x.AuthorityCode,
                    NeedReply = x.NeedReply
                }).ToList(),
                IsTransactionHasMultiLocation = p.AC_TransactionLocations.Any()
            }).Single();
        }
        /// <summary>
        /// True when another transaction already has the same serial, year, location and
        /// internal/external flag. Passing the edited transaction's own code leaves that row out of
        /// the match, so saving it unchanged does not count as a clash.
        /// </summary>
        public bool IsTransactionSerialExist(byte locationCode, int? transactionCode, int? transactionSerial, byte? transactionYear, bool isExternal)
        {
            return (dbContext.AC_Transaction.Any(p => p.TransactionCode != transactionCode && p.TransactionSerial == transactionSerial && p.TransactionYear == transactionYear && p.LocationCode == locationCode && p.IsExternal == isExternal));
        }

        /// <summary>
        /// Builds the full history trail, with each related user and authority name localized the
        /// same way as the transaction fields.
        /// </summary>
        public List<TransactionHistoryModel> GetTransactionHistories(int id)
        {
            // Rows are ordered by their history key, not by ChangeDate as in the latest-row
            // lookups. A null Comment becomes an empty string and a null IsRecieved becomes false,
            // so the model always holds values there.
            return dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == id).OrderBy(a => a.TransactionHistoryCode).Select(x => new TransactionHistoryModel
            {
                TransactionStatusName = (LanguageId == Languages.Arabic) ? x.AC_TransactionStatus.Arabic_Name : x.AC_TransactionStatus.Name,
                AuthorityReleaseName = (LanguageId == Languages.Arabic) ? x.AC_AuthorityRelease.Arabic_Name : x.AC_AuthorityRelease.Name,
                AuthorityExportName = (LanguageId == Languages.Arabic) ? x.AC_AuthorityExport.Arabic_Name : x.AC_AuthorityExport.Name,
                ChangedByName = (LanguageId == Languages.Arabic) ? x.SecurityUser.Arabic_Name : x.SecurityUser.Name,

                ChangeDate = x.ChangeDate,
                Comment = x.Comment ?? string.Empty,
                IsRecieved = x.IsRecieved??false,
                RecievedByName = (LanguageId == Languages.Arabic) ? x.ReceiverUser.Arabic_Name : x.ReceiverUser.Name,
                ReceivingDate = x.ReceivingDate
            }).ToList();
        }

        /// <summary>
        /// Current status is the TransactionStatusCode of the history row with the latest
        /// ChangeDate. The result is null when the transaction has no history rows.
        /// </summary>
        public int? GetTransactionStatus(int transactionCode)
        {
            return (dbContext.AC_TransactionHistory.Where(p => p.TransactionCode == transactionCode).OrderByDescending(p => p.ChangeDate)
                .Select(x => x.TransactionStatusCode).FirstOrDefault());
        }

        public PagingResult<TransactionModel> GetArchivedTransactions(TransactionSearch search, PagingRequest pagingRequest)
        {
            // An empty authority list returns an empty result without any query. MyAuthoritiesIdz
            // must not be null, since Any is called on it directly.
            if (!search.MyAuthoritiesIdz.Any())
            {
                return new PagingResult<TransactionModel>();
            }
            // The current UTC year is matched against TransactionDate.Year below, so only
            // transactions from earlier years reach the archive list.
            var year = DateTime.UtcNow.Year;
            // A missing location becomes 0. A missing SrchIsExternal converts to false, but the
            // external filter is skipped when that value is null anyway. Any nonzero value means
            // true, for example 1 gives true.
            var locationCode = search.LocationCode ?? 0;
            var isExternal = Convert.ToBoolean(search.SrchIsExternal ?? 0);
            byte mode;
            // With one authority, mode is that authority's AuthorityKind; First throws if the code
            // has no AC_Authority row. With several authorities, mode is fixed at 3 and then goes
            // through the same kind checks below.
            if (search.MyAuthoritiesIdz.Count() <= 1)
                mode = dbContext.AC_Authority.First(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).AuthorityKind;
            else
            {
                mode = 3;
            }
            IQueryable<AC_Transaction> transactions;
            // A Registry-kind authority starts from every transaction, with no ownership
            // narrowing.
            if (mode == (byte)AuthorityKind.Registry)
            {
                transactions = dbContext.AC_Transaction.AsQueryable();
            }
            else if (mode == (byte)AuthorityKind.Department && search.SrchACMode == 26)
            {
                // A Department-kind authority with SrchACMode 26 also starts from every
                // transaction.
                transactions = dbContext.AC_Transaction.AsQueryable();
            }
            else
            {
                
                // Every other case only sees transactions issued by one of the caller's
                // authorities or linked to one through AC_TransactionAuthority. transIdz stays an
                // unexecuted query, so it is translated as a subquery rather than loaded first.
                var transIdz = dbContext.AC_TransactionAuthority.Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode)).Select(p => p.TransactionCode).Distinct();
                transactions = dbContext.AC_Transaction.Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode) || transIdz.Contains(p.TransactionCode)).AsQueryable();
            }
            // A transaction matches the location if it is its main location or one of its extra
            // location rows. Each optional filter is skipped when its search value is null or
            // empty. Dates are cut to the day before comparing, so a transaction at 15:00 on the
            // to-date still matches. Only rows in Received status from an earlier year remain.
            // Subjects over 100 characters are cut to their first 100 plus " ...".
            var transactionModel = transactions.Where(p => p.LocationCode == locationCode || p.AC_TransactionLocations.Select(s => s.LocationCode).Contains(locationCode)).Where(p => search.SrchTransactionSerial == null || p.TransactionSerial == search.SrchTransactionSerial)
                .Where(p => string.IsNullOrEmpty(search.SrchSubject) || p.Subject.Contains(search.SrchSubject))
                .Where(p => search.SrchTransactionDate == null || DbFunctions.TruncateTime(p.TransactionDate) >= search.SrchTransactionDate)
                .Where(p => search.SrchToTransactionDate == null || DbFunctions.TruncateTime(p.TransactionDate) <= search.SrchToTransactionDate)
                .Where(p => search.SrchPriorityDegreeCode == null || p.PriorityDegreeCode == search.SrchPriorityDegreeCode)
                .Where(p => search.SrchIsExternal == null || p.IsExternal == isExternal)
                .Where(p => search.SrchAuthorityCode == null || p.AuthorityCode == search.SrchAuthorityCode)
                .Where(p => p.TransactionDate.Year != year && p.TransactionStatusCode == (int)Enums.TransactionStatus.Received)
                .Select(p => new TransactionModel
                {
                    TransactionCode = p.TransactionCode,
                    TransactionSerial = p.TransactionSerial,
                    TransactionYear = p.TransactionYear,
                    AuthoritySerial = p.AuthoritySerial,
                    TransactionDate = p.TransactionDate,
                    AuthorityName = LanguageId == Languages.Arabic ? p.AC_AuthorityRelease.Arabic_Name : p.AC_AuthorityRelease.Name,
                    Subject = p.Subject.Length > 100 ? p.Subject.Substring(0, 100 ) + " ..." : p.Subject,
                    PriorityDegreeName = (LanguageId == Languages.Arabic) ? p.AC_PriorityDegree.Arabic_Name : p.AC_PriorityDegree.Name,
                    IsExternal = p.IsExternal,
                    LocationCode = p.LocationCode,
                    PriorityDegree = new PriorityDegreeModel { DegreeColor = p.AC_PriorityDegree.DegreeColor }
                });
            // Sorts by serial ascending, then by newest date within one serial, before
            // ToPagingResult applies the requested page.
            return transactionModel.OrderBy(p => p.TransactionSerial).ThenByDescending(p=>p.TransactionDate).ToPagingResult(pagingRequest);

        }


    }
}
