/*
 * Repository for job offers made to foreign users for recruit jobs. It adds lookups by recruit job
 * and user, by offer code and by user. It also covers the highest serial number per user and job,
 * the offer's parameter values, the job name, and a status change taking a byte code.
 */
using System.Web.Mvc;
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IJobOfferRepository : IRecruitmentRepository<JobOfferModel>
    {
        JobOfferModel GetOfferDetails(int recruitJobCode, int foreignerUserCode, Languages languageId);
        JobOfferModel GetOfferDetailsById(int jobOfferCode, Languages languageId);
        IEnumerable<JobOfferModel> GetOfferByForeignuserCode(int foreignerUserCode, Languages languageId);
        int AddWithIdentity(JobOfferModel entityModel);
        int GetMaxSerialNumber(int ForeigneruserCode, int recruitJobOffer);
        IEnumerable<JobOfferModel> GetJobOffersAppliedByForeignuserCode(int foreignerUserCode, Languages languageId);
        IEnumerable<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode);
        string GetJobName(int id, Languages languageId);
        /// <summary>
        /// Returns an int from the status change, unlike the void edit methods inherited from the
        /// base contract.
        /// </summary>
        int JobOfferChangeStatus(int JobOfferCode, byte OfferStatus);
    }
}
