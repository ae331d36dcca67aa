/*
 * Quick-search repository for job offer parameters. It adds validation, active and per-group
 * listings, and an insert returning an int. Ordering is supported through a max order number
 * lookup and a batch sort update.
 */
using System.Collections.Generic;
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IJobOfferParameterRepository : IRecruitmentRepositoryWithQuickSearch<JobOfferParameterModel>
    {
        int ValidateModel(JobOfferParameterModel entity);
        List<JobOfferParameterModel> GetActiveJobOfferParameters(Languages currentLanguage);
        List<JobOfferParameterModel> GetJobOfferParameterByGroup(int? GroupCode);

        int AddWithIdentity(JobOfferParameterModel entity);

        int GetMaxOrderNo(int JobOfferparameter);

        /// <summary>
        /// Batch reorder takes the whole parameter list together with the current date and acting
        /// user code.
        /// </summary>
        void UpdateJobParameterSort(List<JobOfferParameterModel> lstJobOfferParameter, System.DateTime currentDate, int userCode);
    }
}
