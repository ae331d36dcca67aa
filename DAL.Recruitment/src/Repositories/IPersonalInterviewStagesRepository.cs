/*
 * Quick-search repository for personal interview stages. It adds a usage check against recruit
 * jobs, the stages for one recruit job, and a stage-name lookup. It also manages the evaluation
 * parameters linked to a stage, which can be added as a batch, removed, and fetched by one code or
 * by several.
 */
using Models.Base;
using Models.Recruitment;

using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace DAL.Recruitment.Repositories
{
    public interface IPersonalInterviewStagesRepository : IRecruitmentRepositoryWithQuickSearch<PersonalInterviewStagesModel>
    {
        bool IsInterviewStageExistinRecruitJobs(int id);
        IEnumerable<PersonalInterviewStagesModel> GetJobApplyStages(Languages currentLanguage, int recruitJobCode);
        string GetPersonalInterviewStageName(int personalInterviewStageCode, Languages currentLanguage);
        // evaluationInterviewFlow start
        List<EvaluationParameterModel> GetEvaluationInterviewStage(Languages languageId, int? parameterTypeCode, int personalInterviewStageCode);
        /// <summary>
        /// Adds the batch and returns an int, and hands back the new link codes through the out
        /// list so callers can later fetch them with GetByIdz.
        /// </summary>
        int AddLstEvaluationInterview(List<EvaluationInterviewStageModel> lstEvaluationInterviewStage, out List<int> evaluationInterviewStageCodes);
        void RemoveEvaluationInterviewStage(int evaluationInterviewStageCode);
        List<EvaluationInterviewStageModel> GetByIdz(List<int> evaluationInterviewStageCodes);
        //  evaluationInterviewFlow end
        EvaluationInterviewStageModel GetEvaluationInterviewStageId(int evaluationInterviewStageCode);

        int AddWithIdentity(PersonalInterviewStagesModel entityModel);
    }
}
