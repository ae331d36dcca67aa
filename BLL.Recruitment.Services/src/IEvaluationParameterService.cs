/*
 * Evaluation parameters on the int-keyed quick-search contract. It adds the active parameters,
 * parameters per interview stage and the list of parameter types.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IEvaluationParameterService : IRecruitmentServiceWithQuickSearch<EvaluationParameterModel>
    {
        List<EvaluationParameterModel> GetActiveEvaluationParameters(Languages currentLanguage);
        /// <summary>
        /// parameterTypeCode is nullable, while the interview stage code is always required.
        /// </summary>
        IEnumerable<EvaluationParameterModel> GetEvaluationParameterForInterviewStage(Languages languageId,int? parameterTypeCode, int personalInterviewStageCode);
        List<ParameterTypeModel> GetParameterType();
    }
}
