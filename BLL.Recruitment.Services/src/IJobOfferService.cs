/*
 * Declares job offer operations for a candidate and a recruitment job: lookups by job and
 * candidate or by offer code, save, cancel, status change, email marking, per-candidate lists and
 * offer parameters.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IJobOfferService : IRecruitmentService<JobOfferModel>
    {
        JobOfferModel GetOfferDetails(int recruitJobCode, int foreignerUserCode, Languages currentLanguage);
        JobOfferModel GetOfferDetailsById(int  jobOfferCode, Languages currentLanguage);
        /// <summary>
        /// Unlike Save, this returns the code of the saved offer to the caller.
        /// </summary>
        int SaveAndReturnJobOfferCode(JobOfferModel entityModel);
        /// <summary>
        /// Callers that omit OfferStatus pass 4.
        /// </summary>
        void CancelJobOffer(int jobOfferCode, Languages languageId, byte OfferStatus= 4);
        int GetMaxSerialNumber(int foreignerUser, int recruitJobCode); 
        IEnumerable<JobOfferModel> GetOfferByForeignuserCode(int foreignerUser, Languages languageId);
        /// <summary>
        /// emailSubject and emailContent default to empty strings when they are not given.
        /// </summary>
        void UpdateSendEmail(int jobOfferCode, bool isSendFromGraid, Languages languageId, string emailSubject = "", string emailContent = "");
        IEnumerable<JobOfferModel> GetJobOffersAppliedByForeignuserCode(int foreignerUserCode, Languages languageId);
        IEnumerable<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode);
        string GetJobName(int recruitJobCode, Languages languageId);
        /// <summary>
        /// Takes the offer code and the new status byte and returns an int result.
        /// </summary>
        int JobOfferChangeStatus(int JobOfferCode, byte OfferStatus);
      }
}
