/*
 * Reads the enquiry records attached to a transaction. It can list a transaction's enquiries with
 * each authority's name in the current language, map a single enquiry found by its id through
 * AutoMapper, or report whether any enquiry for a transaction is still open.
 */
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.AdminComm
{
    public partial class TransactionRepository : BaseRepository, IRepository<TransactionModel, int>, IDisposable

    {
        public List<TransactionEnquiryModel> GetTransactionEnquiry(int transactionCode)
        {

            var model = from p in dbContext.AC_TransactionEnquiry
                        where p.TransactionCode == transactionCode

                        select new TransactionEnquiryModel
                        {

                            TransactionEnquiryId = p.TransactionEnquiryId,
                            TransactionCode = p.TransactionCode,
                            AuthorityCode = p.AuthorityCode,
                            AuthorityName = dbContext.AC_Authority.Where(x => x.AuthorityCode == p.AuthorityCode).Select(x => LanguageId == Languages.Arabic ? x.Arabic_Name : x.Name).FirstOrDefault(),
                            Content = p.Content,
                            Status = p.Status

                        };

            // The query is deferred until this call, so it runs once per invocation.
            return model.ToList();    
        }
        public TransactionEnquiryModel GetTransEnquiryById(int transactionEnquiryId)
        {
            return Mapper.Map<AC_TransactionEnquiry, TransactionEnquiryModel>(dbContext.AC_TransactionEnquiry.Where(p => p.TransactionEnquiryId == transactionEnquiryId).FirstOrDefault());
        }

        public bool CheckTransHaveOpenEnquiry(int transactionCode)
        {
            // An enquiry counts as open while its Status is below 3, so a status of 2 counts as
            // open and 3 does not.
            var openEnquiries = dbContext.AC_TransactionEnquiry.Where(p => p.TransactionCode == transactionCode && p.Status < 3).ToList();
            if (openEnquiries.Count > 0)
            {
                return true;
            }
            return false;
        }

    }
}
