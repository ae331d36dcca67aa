/*
 * Interview stages on the int-keyed quick-search contract, with the stage list for a job, stage
 * names and the links between evaluation parameters and stages.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IPersonalInterviewStagesService: IRecruitmentServiceWithQuickSearch<PersonalInterviewStagesModel>
    {
        IEnumerable<PersonalInterviewStagesModel> GetJobApplyStages(Languages currentLanguage, int recruitJobCode);
        string GetPersonalInterviewStageName(int personalInterviewStageCode, Languages currentLanguage);
        List<EvaluationParameterModel> GetEvaluationInterviewStage(Languages languageId, int? parameterTypeCode, int personalInterviewStageCode);
        /// <summary>
        /// Adds the links in one call and returns their new codes through the out list, which
        /// GetByIdz accepts back.
        /// </summary>
        void AddLstEvaluationInterview(List<EvaluationInterviewStageModel> lstEvaluationInterviewStage, out List<int> evaluationInterviewStageCodes);
        void RemoveEvaluationInterviewStage(int evaluationInterviewStageCode);
        /// <summary>
        /// Takes the codes produced by AddLstEvaluationInterview and loads the matching stage
        /// links.
        /// </summary>
        List<EvaluationInterviewStageModel> GetByIdz(List<int> evaluationInterviewStageCodes);
        EvaluationInterviewStageModel GetEvaluationInterviewStageId(int evaluationInterviewStageCode);
    }
}
