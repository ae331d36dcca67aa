/*
 * Builds a deferred query of transaction enquiries for the reply screen, taking the filtered rows
 * from GetTransEnquiryForReplySearch and projecting each into a TransactionEnquiryModel. Each row
 * gets display names in the current language, the latest replier, the CEO's latest reply and a
 * pending-party label chosen by status. Only the location's authority lookup runs straight away;
 * everything else runs when the caller enumerates the result.
 */
using System.Linq;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using BLL.Common;
using System.Data.Entity;
using System.Data;
using AutoMapper.QueryableExtensions;
using Models.Base;
using AutoMapper;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>
    {
        #region Transaction Enquiry

        /// <summary>
        /// Get Transaction Enquiry For Reply Quarable
        /// </summary>
        /// <param name="search">Transaction Search</param>
        /// <returns>IQueryable TransactionEnquiryModel</returns>
        public IQueryable<TransactionEnquiryModel> GetTransEnquiryForReplyQuarable(TransactionSearch search, int CeoUserCode, int? userCode)
        {
            // FirstOrDefault runs this lookup once, before the main query. It finds the kind-2
            // authority at the search location, which is used for the status 3 and 5 rows.
            var currAuthAc = dbContext.AC_Authority.FirstOrDefault(x => x.AuthorityKind == 2 && x.LocationCode == search.LocationCode);
            // With code 12 and name "Sales", this gives "12-Sales", using Arabic_Name when the
            // language is Arabic. If no authority matches, the string is empty, so status 3 and 5
            // rows show a blank pending name.
            var currAuthAcName = currAuthAc == null ? string.Empty : currAuthAc.AuthorityCode + "-" + ((LanguageId == Languages.Arabic) ? currAuthAc.Arabic_Name : currAuthAc.Name);

            // The nested dbContext lookups are part of the query expression rather than in-memory
            // calls. They run inside the same query when it is enumerated, so currAuthAcName and
            // LanguageId are captured as values.
            var query = (from p in GetTransEnquiryForReplySearch(search, CeoUserCode, userCode)
                         select new TransactionEnquiryModel
                         {
                             // The reply with the highest TransEnquiryReplyId counts as the
                             // latest. If there are no replies, LastUserCode and CeoReplyContent
                             // are defaults. PendingUserName picks a label by status: 1, 2 or 4
                             // give the latest replier's name, 0 gives the enquiry's authority
                             // code and name, 3 or 5 give currAuthAcName, and any other status
                             // gives an empty string.
                             TransactionEnquiryId = p.TransactionEnquiryId,
                             TransactionCode = p.TransactionCode,
                             AuthorityCode = (int?)p.AuthorityCode,
                             Content = p.Content,
                             TransactionSubject = p.AC_Transaction.Subject,
                             PenaltyDepartmentCode = p.PenaltyDepartmentCode,
                             CreationDate = p.CreationDate,
                             Status = p.Status,
                             LastUserCode = (from x in dbContext.AC_TransactionEnquiryReply
                                             where x.TransactionEnquiryId == p.TransactionEnquiryId
                                             orderby x.TransEnquiryReplyId descending
                                             select x.UserCode).FirstOrDefault(),

                             AuthorityUserCode = p.AuthorityUserCode,
                             AuthorityUserName = dbContext.SecurityUsers.FirstOrDefault(x => x.SecurityUserCode == p.AuthorityUserCode).UserName + "-" + dbContext.SecurityUsers.Where(x => x.SecurityUserCode == p.AuthorityUserCode).Select(x => LanguageId == Languages.Arabic ? x.Arabic_Name : x.Name).FirstOrDefault(),
                             ReplyContent = p.ReplyContent,
                             AuthorityName = p.AuthorityCode + "-" + (from x in dbContext.AC_Authority where x.AuthorityCode == p.AuthorityCode select LanguageId == Languages.Arabic ? x.Arabic_Name : x.Name).FirstOrDefault(),
                             CeoReplyContent = (from x in dbContext.AC_TransactionEnquiryReply
                                                where x.TransactionEnquiryId == p.TransactionEnquiryId && x.UserCode == CeoUserCode
                                                orderby x.TransEnquiryReplyId descending
                                                select x.ReplyContent).FirstOrDefault(),

                             PendingUserName = (p.Status == 2 || p.Status == 1 || p.Status == 4)
                                 ? (from w in dbContext.SecurityUsers
                                    where w.SecurityUserCode == (from x in dbContext.AC_TransactionEnquiryReply
                                                                 where x.TransactionEnquiryId == p.TransactionEnquiryId
                                                                 orderby x.TransEnquiryReplyId descending
                                                                 select x.UserCode).FirstOrDefault()
                                    select LanguageId == Languages.Arabic ? w.Arabic_Name : w.Name).FirstOrDefault()

                                 : p.Status == 0
                                     ? p.AuthorityCode + "-" + (from x in dbContext.AC_Authority where x.AuthorityCode == p.AuthorityCode select LanguageId == Languages.Arabic ? x.Arabic_Name : x.Name).FirstOrDefault()

                                     : (p.Status == 3 || p.Status == 5)
                                         ? currAuthAcName

                                         : string.Empty,

                         }).AsQueryable();
            // The query is returned unexecuted, so callers can still filter, sort or page it
            // before it reaches the database.
            return query;
        }


        #endregion
    }
}
