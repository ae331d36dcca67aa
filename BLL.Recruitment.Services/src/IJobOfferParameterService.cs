/*
 * Job offer parameters on the int-keyed quick-search contract. It adds the active parameters,
 * lookups by group, the highest order number in a group and a batch sort update.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IJobOfferParameterService : IRecruitmentServiceWithQuickSearch<JobOfferParameterModel>
    {
        List<JobOfferParameterModel> GetActiveJobOfferParameters(Languages currentLanguage);
        int GetMaxTotalOrderNo(int jobOfferParameterGroupCode);
        List<JobOfferParameterModel> GetJobOfferParameterByGroup(int? GroupCode);
        /// <summary>
        /// The list is saved in one call, stamped with the caller's date and user code.
        /// </summary>
        void UpdateJobParameterSort(List<JobOfferParameterModel> lstJobOfferParameter, DateTime currentDate, int userCode);
    }
}
