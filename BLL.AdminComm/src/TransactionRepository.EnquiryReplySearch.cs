/*
 * Builds the query that lists transaction enquiries for replying, combining the caller's search
 * criteria with rules on which enquiries the user may see. Only the authority lookup at the start
 * runs against the database at once. The returned IQueryable is otherwise unexecuted, so callers
 * can add ordering or paging before it runs. Each enquiry's transaction and replies are included
 * so results carry them.
 */
using System;
using System.Data.Entity;
using System.Linq;
using BLL.Base;
using DAL.AdminComm;
using System.Data;
using System.Data.Entity.Core.Objects;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase;
using DALTATOArchitectureBase.Paging;

using AutoMapper;
using DALTATOArchitectureBase.ExtensionMethods;
using BLL.Common;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>
    {
        public IQueryable<AC_TransactionEnquiry> GetTransEnquiryForReplySearch(TransactionSearch search, int CeoUserCode, int? userCode)
        {
            // Takes the first kind-2 authority at the searched location and checks whether it is
            // among the caller's authorities; this bool is fixed before the query is built and is
            // used by the pending filter for statuses 3 and 5.
            var currAuthAc = dbContext.AC_Authority.FirstOrDefault(x => x.AuthorityKind == 2 && x.LocationCode == search.LocationCode);
            var isCurrAuthAcMine = currAuthAc != null && search.MyAuthoritiesIdz.Contains(currAuthAc.AuthorityCode);
            return dbContext.AC_TransactionEnquiry.Include(p => p.AC_Transaction).Include(p => p.AC_TransactionEnquiryReply)
               .Where(p => search.SrchTransactionSerial == null || p.AC_Transaction.TransactionSerial == search.SrchTransactionSerial)
               .Where(p => string.IsNullOrEmpty(search.SrchSubject) || p.AC_Transaction.Subject.Contains(search.SrchSubject))
               .Where(p => search.SrchTransactionDate == null || DbFunctions.TruncateTime(p.AC_Transaction.TransactionDate) >= search.SrchTransactionDate)
               .Where(p => search.SrchToTransactionDate == null || DbFunctions.TruncateTime(p.AC_Transaction.TransactionDate) <= search.SrchToTransactionDate)
               .Where(p => search.SrchCreationDate == null || DbFunctions.TruncateTime(p.CreationDate) == search.SrchCreationDate)
               .Where(p => search.SrchPriorityDegreeCode == null || p.AC_Transaction.PriorityDegreeCode == search.SrchPriorityDegreeCode)
               .Where(p => search.SrchTransactionStatusCode == null || p.AC_Transaction.TransactionStatusCode == search.SrchTransactionStatusCode)
               .Where(p => p.CreatedBy == userCode
               || p.AC_TransactionEnquiryReply.Any(x => x.UserCode == userCode)
               || search.MyAuthoritiesIdz.Contains(p.AuthorityCode)
               || search.IsAcAuthority)
               .WhereIf(search.SrchSecurityUserCode.HasValue, p => p.AuthorityUserCode == search.SrchSecurityUserCode)
               .WhereIf(search.SrchTransactionEnquiryStatusCode == 1, p => p.Status == 2 || p.Status == 1 || p.Status == 4)
               .WhereIf(search.SrchTransactionEnquiryStatusCode == 0, p => p.Status == 0)
               .WhereIf(search.SrchTransactionEnquiryStatusCode == 3, p => p.Status == 3)
               .WhereIf(search.SrchTransactionEnquiryStatusCode == 5, p => p.Status == 5)
               .WhereIf(search.SrchTransactionEnquiryStatusCode == 6, p => p.Status == 6)
               .WhereIf(search.SrchIsHavePending, p => (p.Status == 2 || p.Status == 1 || p.Status == 4) ? (p.AC_TransactionEnquiryReply.Where(x => x.TransactionEnquiryId == p.TransactionEnquiryId).OrderByDescending(x => x.TransEnquiryReplyId).Select(x => x.UserCode).FirstOrDefault() == userCode)
               : (p.Status == 0) ? (search.MyAuthoritiesIdz.Contains(p.AuthorityCode))
               : (p.Status == 3 || p.Status == 5) ? (isCurrAuthAcMine)
               : p.Status == 99);
        }
    }
}
