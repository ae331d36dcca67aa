/*
 * Finds the user who holds the CEO-comment authority at the main location, and returns enquiry
 * transactions awaiting reply as one page. The code from GetCeoUserCode can be passed to
 * GetSerchTransEnquiryForReply as CeoUserCode.
 */
using DALTATOArchitectureBase.Paging;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Common;
using Models.Dashboard;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>, IDisposable
    {
        public int GetCeoUserCode()
        {
            var authorityRepo = new AuthorityRepository(ConnectionString,LanguageId);
            var securityUserAuthorityRepo = new SecurityUserAuthorityRepository(ConnectionString, LanguageId);
            var locationCode = new BLL.Common.LocationRepository(ConnectionString, LanguageId).GetMainLocation();

            // The authority is looked up by the main location code and the integer value of the
            // CEO_Comment message subject.
            var authorityCode = authorityRepo.GetAuthorityByLocationAndKind(locationCode, (int)MessageSubject.CEO_Comment);
            // FirstOrDefault yields null when no user holds the authority, which also gives 0.
            var user = securityUserAuthorityRepo.GetAuthoritiesUsers(new List<int>() { authorityCode }).FirstOrDefault();

            // A user whose SecurityUserCode is null also yields 0, so 0 covers both cases.
            return user == null ? 0 : user.SecurityUserCode.GetValueOrDefault();
        }
            
        public PagingResult<TransactionEnquiryModel> GetSerchTransEnquiryForReply(TransactionSearch search, int CeoUserCode, int? userCode,PagingRequest pagingRequest)
        {
            // GetTransEnquiryForReplyQuarable builds the query, and paging is applied to it
            // afterwards.
            return GetTransEnquiryForReplyQuarable(search, CeoUserCode, userCode).ToPagingResult(pagingRequest);
        }
    }
}
