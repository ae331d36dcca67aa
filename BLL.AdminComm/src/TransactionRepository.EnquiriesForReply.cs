/*
 * Lists transaction enquiries for the reply screen as pages and checks whether enquiries exist.
 * Each enquiry becomes a TransactionEnquiryModel holding its latest replier, its authority user
 * name and its authority name, with names chosen by LanguageId. A null transactionCode skips the
 * filter in both methods.
 */
using System;
using System.Linq;
using System.Data.Entity;
using Models.AdminComm;
using Models.Base;
using BLL.Base;
using DAL.AdminComm;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;
using AutoMapper;
using DALTATOArchitectureBase.Paging;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>, IDisposable
    {
        /// <summary>
        /// LastUserCode is the UserCode of the reply with the highest TransEnquiryReplyId, and is
        /// null when the enquiry has no reply. The name fields are null when no matching user or
        /// authority row exists.
        /// </summary>
        public PagingResult<TransactionEnquiryModel> GetAllTransEnquiryForReply(int? transactionCode, PagingRequest pagingRequest)
        {
            var data = dbContext.AC_TransactionEnquiry.Include(x => x.AC_TransactionEnquiryReply)
                .WhereIf(transactionCode.HasValue, p => p.TransactionCode == transactionCode)
                .Select(p => new TransactionEnquiryModel
                  {
                      TransactionEnquiryId = p.TransactionEnquiryId,
                      TransactionCode = p.TransactionCode,
                      AuthorityCode = p.AuthorityCode,
                      Content = p.Content,
                      Status = p.Status,
                      PenaltyDepartmentCode = p.PenaltyDepartmentCode,
                      LastUserCode = dbContext.AC_TransactionEnquiryReply.Where(x => x.TransactionEnquiryId == p.TransactionEnquiryId).OrderByDescending(x => x.TransEnquiryReplyId).Select(x => x.UserCode).FirstOrDefault(),
                      AuthorityUserCode = p.AuthorityUserCode,
                      AuthorityUserName = dbContext.SecurityUsers.Where(x => x.SecurityUserCode == p.AuthorityUserCode).Select(x => LanguageId == Languages.Arabic ? x.Arabic_Name : x.Name).FirstOrDefault(),
                      ReplyContent = p.ReplyContent,
                      AuthorityName = dbContext.AC_Authority.Where(x => x.AuthorityCode == p.AuthorityCode).Select(x => LanguageId == Languages.Arabic ? x.Arabic_Name : x.Name).FirstOrDefault()
                  });
            return data.ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// With a null code the filter is skipped, so this returns true when the table holds any
        /// enquiry at all.
        /// </summary>
        public bool CheckTransHaveEnquiry(int? transactionCode)
        {
            return dbContext.AC_TransactionEnquiry.Include(x => x.AC_TransactionEnquiryReply)
                .WhereIf(transactionCode.HasValue, p => p.TransactionCode == transactionCode).Any();
        }
    }
}
